/*
 * Declares the charge-item service that Program.cs calls to create an item, list items and read
 * their summary. List, summary and Excel export share GetChargeItemsInput, and the export returns
 * a FileDto, which is the input ITempFileAppService takes.
 */
using Zaltavan.FM.Attachments;

namespace Zaltavan.FM.Charges
{
    public interface IChargeItemAppService : IApplicationService
    {
        Task<PagedResultDto<ChargeItemWithNavigationPropertiesDto>> GetListAsync(GetChargeItemsInput input);

        Task<ChargeItemSummaryDto> GetSummaryAsync(GetChargeItemsInput input);

        Task<FileDto> GetListToExcelAsync(GetChargeItemsInput input);

        Task<ChargeItemWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id);

        Task<ChargeItemDto> GetAsync(Guid id);

        /// <summary>
        /// Finds an item by its TransactionNumber string rather than by its Guid id.
        /// </summary>
        Task<ChargeItemDto> GetByTransactionNumberAsync(string transactionNumber);

        Task<PagedResultDto<LookupDto<Guid?>>> GetPaymentMethodLookupAsync(LookupRequestDto input);

        Task<PagedResultDto<LookupDto<Guid?>>> GetChargeCategoryLookupAsync(ChargeCategoryLookupRequestDto input);

        Task<PagedResultDto<LookupDto<Guid?>>> GetAccountBookLookupAsync(LookupRequestDto input);

        Task<PagedResultDto<LookupDto<Guid?>>> GetUserLookupAsync(LookupRequestDto input);

        Task<ChargeItemDto> CreateAsync(ChargeItemCreateDto input);

        Task<ChargeItemDto> UpdateAsync(Guid id, ChargeItemUpdateDto input);

        Task DeleteAsync(Guid id);

        /// <summary>
        /// Adds several attachments in one call from an AttachmentCreateBulkDto and returns a list
        /// of AttachmentDto.
        /// </summary>
        Task<List<AttachmentDto>> CreateAttachmentsAsync(AttachmentCreateBulkDto input);
    }
}
