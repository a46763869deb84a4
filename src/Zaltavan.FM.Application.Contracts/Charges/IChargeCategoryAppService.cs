/*
 * Declares list, get, create, update and delete for charge categories, with the paged list
 * filtered by FilterText and ParentId.
 */
namespace Zaltavan.FM.Charges
{
    public interface IChargeCategoryAppService : IApplicationService
    {
        Task<PagedResultDto<ChargeCategoryDto>> GetListAsync(GetChargeCategoriesInput input);

        Task<ChargeCategoryDto> GetAsync(Guid id);

        Task<ChargeCategoryDto> CreateAsync(ChargeCategoryCreateDto input);

        Task<ChargeCategoryDto> UpdateAsync(Guid id, ChargeCategoryUpdateDto input);

        Task DeleteAsync(Guid id);
    }
}
