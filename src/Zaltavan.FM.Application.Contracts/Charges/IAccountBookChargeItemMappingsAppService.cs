/*
 * Declares the service for links between account books and charge items. List, summary and Excel
 * export take the same filter DTO; the summary reuses ChargeItemSummaryDto, and the export returns
 * a FileDto rather than file content.
 */
namespace Zaltavan.FM.Charges
{
    public interface IAccountBookChargeItemMappingsAppService : IApplicationService
    {
        Task<PagedResultDto<AccountBookChargeItemMappingWithNavigationPropertiesDto>> GetListAsync(GetAccountBookChargeItemMappingsInput input);

        Task<ChargeItemSummaryDto> GetSummaryAsync(GetAccountBookChargeItemMappingsInput input);

        Task<FileDto> GetListToExcelAsync(GetAccountBookChargeItemMappingsInput input);

        Task<AccountBookChargeItemMappingWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id);

        Task<AccountBookChargeItemMappingDto> GetAsync(Guid id);

        /// <summary>
        /// Both lookups give non-nullable Guid ids, matching the required ids of the link DTOs.
        /// </summary>
        Task<PagedResultDto<LookupDto<Guid>>> GetAccountBookLookupAsync(LookupRequestDto input);

        Task<PagedResultDto<LookupDto<Guid>>> GetChargeItemLookupAsync(LookupRequestDto input);

        Task<AccountBookChargeItemMappingDto> CreateAsync(AccountBookChargeItemMappingCreateDto input);

        Task<AccountBookChargeItemMappingDto> UpdateAsync(Guid id, AccountBookChargeItemMappingUpdateDto input);

        Task DeleteAsync(Guid id);
    }
}
