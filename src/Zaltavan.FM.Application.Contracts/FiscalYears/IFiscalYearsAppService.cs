/*
 * Declares list, get, create, update and delete for fiscal years; UpdateAsync takes the id apart
 * from a DTO that repeats the create fields.
 */
namespace Zaltavan.FM.FiscalYears
{
    public interface IFiscalYearsAppService : IApplicationService
    {
        Task<PagedResultDto<FiscalYearDto>> GetListAsync(GetFiscalYearsInput input);

        Task<FiscalYearDto> GetAsync(Guid id);

        Task<FiscalYearDto> CreateAsync(FiscalYearCreateDto input);

        Task<FiscalYearDto> UpdateAsync(Guid id, FiscalYearUpdateDto input);

        Task DeleteAsync(Guid id);
    }
}
