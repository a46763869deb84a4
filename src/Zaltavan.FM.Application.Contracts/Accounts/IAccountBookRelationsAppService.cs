/*
 * Declares list, get, create, update and delete for account-book relations; UpdateAsync takes the
 * id apart from its DTO, whose fields repeat those of the create DTO.
 */
namespace Zaltavan.FM.Accounts
{
    public interface IAccountBookRelationsAppService : IApplicationService
    {
        Task<PagedResultDto<AccountBookRelationDto>> GetListAsync(GetAccountBookRelationsInput input);

        Task<AccountBookRelationDto> GetAsync(Guid id);

        Task<AccountBookRelationDto> CreateAsync(AccountBookRelationCreateDto input);

        Task<AccountBookRelationDto> UpdateAsync(Guid id, AccountBookRelationUpdateDto input);

        Task DeleteAsync(Guid id);
    }
}
