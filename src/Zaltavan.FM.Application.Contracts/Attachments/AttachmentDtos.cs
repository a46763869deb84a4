/*
 * Carries attachment data; update reuses the create fields, and the paged list filters by text and
 * ChargeItemId.
 */
namespace Zaltavan.FM.Attachments
{
    public class AttachmentDto : EntityDto<Guid>
    {
        public Guid? ChargeItemId { get; set; }

        public string FileName { get; set; }
    }

    public class AttachmentCreateDto
    {
        public Guid? ChargeItemId { get; set; }

        public string FileName { get; set; }
    }

    public class AttachmentUpdateDto : AttachmentCreateDto { }

    /// <summary>
    /// Its ChargeItemId is required, while each wrapped AttachmentCreateDto keeps its own nullable
    /// one.
    /// </summary>
    public class AttachmentCreateBulkDto
    {
        public Guid ChargeItemId { get; set; }

        public List<AttachmentCreateDto> Attachments { get; set; }
    }

    public class GetAttachmentsInput : PagedResultRequestDto
    {
        public string FilterText { get; set; }

        public Guid? ChargeItemId { get; set; }
    }

    /// <summary>
    /// Repeats the list filters without the paging fields and adds a DownloadToken string.
    /// </summary>
    public class AttachmentExcelDownloadDto
    {
        public string DownloadToken { get; set; }

        public string FilterText { get; set; }

        public Guid? ChargeItemId { get; set; }
    }
}
