/*
 * Takes a FileDto and returns its content as bytes or as stream content.
 */
using Volo.Abp.Content;

namespace Zaltavan.FM.Storage
{
    public interface ITempFileAppService : IApplicationService
    {
        Task<FileDownloadDto> GetFileWithBytesAsync(FileDto file);

        Task<RemoteStreamContent> GetFileWithStreamAsync(FileDto file);
    }
}
