/*
 * Fetches the content of a temporary file from the remote service: each call sends a FileDto
 * descriptor and gets the file back either as a byte array or as a stream.
 */
using Volo.Abp.DependencyInjection;
using System;
using System.Threading.Tasks;
using Zaltavan.FM.Storage;
using Volo.Abp.Http.Client.ClientProxying;

// ReSharper disable once CheckNamespace
namespace Zaltavan.FM.Files.Controllers
{
    /// <summary>
    /// Resolving the interface returns this proxy in place of any other implementation.
    /// </summary>
    [Dependency(ReplaceServices = true)]
    [ExposeServices(typeof(ITempFileAppService), typeof(FileClientProxy))]
    public class FileClientProxy : ClientProxyBase<ITempFileAppService>, ITempFileAppService
    {
        public virtual async Task<Zaltavan.FM.Shared.FileDownloadDto> GetFileWithBytesAsync(Zaltavan.FM.Shared.FileDto file)
        {
            return await RequestAsync<Zaltavan.FM.Shared.FileDownloadDto>(nameof(GetFileWithBytesAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Zaltavan.FM.Shared.FileDto), file }
            });
        }

        public virtual async Task<Volo.Abp.Content.RemoteStreamContent> GetFileWithStreamAsync(Zaltavan.FM.Shared.FileDto file)
        {
            // Returns RemoteStreamContent rather than a byte-carrying DTO, so the caller reads the
            // content from a stream and owns that stream.
            return await RequestAsync<Volo.Abp.Content.RemoteStreamContent>(nameof(GetFileWithStreamAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Zaltavan.FM.Shared.FileDto), file }
            });
        }
    }
}
