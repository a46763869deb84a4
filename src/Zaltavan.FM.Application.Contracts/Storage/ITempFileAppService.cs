using Volo.Abp.Content;
using Zaltavan.FM.Shared;

namespace Zaltavan.FM.Storage
{
    public interface ITempFileAppService : IApplicationService
    {
        Task<FileDownloadDto> GetFileWithBytesAsync(FileDto file);

        Task<RemoteStreamContent> GetFileWithStreamAsync(FileDto file);
    }
}
