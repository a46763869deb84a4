/*
 * Declares attachment operations plus an Excel download: GetDownloadTokenAsync returns a
 * DownloadTokenResultDto, and GetListAsExcelFileAsync takes a DTO holding a DownloadToken string
 * and returns stream content.
 */
using Volo.Abp.Content;

namespace Zaltavan.FM.Attachments
{
    public interface IAttachmentsAppService : IApplicationService
    {
        Task<PagedResultDto<AttachmentDto>> GetListAsync(GetAttachmentsInput input);

        Task<AttachmentDto> GetAsync(Guid id);

        Task<AttachmentDto> CreateAsync(AttachmentCreateDto input);

        Task<AttachmentDto> UpdateAsync(Guid id, AttachmentUpdateDto input);

        Task DeleteAsync(Guid id);

        Task<IRemoteStreamContent> GetListAsExcelFileAsync(AttachmentExcelDownloadDto input);

        Task<DownloadTokenResultDto> GetDownloadTokenAsync();
    }
}
