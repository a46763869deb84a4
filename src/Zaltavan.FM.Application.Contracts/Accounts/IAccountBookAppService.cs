/*
 * Declares account-book operations: paged list, get, create, update by id, delete, and two lookups
 * that return nullable Guid ids. Only the account-book lookup takes AccountBookLookupRequestDto,
 * which adds a UserId filter.
 */
namespace Zaltavan.FM.Accounts
{
    public interface IAccountBookAppService : IApplicationService
    {
        Task<PagedResultDto<AccountBookDto>> GetListAsync(GetAccountBooksInput input);

        Task<AccountBookDto> GetAsync(Guid id);

        Task<AccountBookDto> CreateAsync(AccountBookCreateDto input);

        Task<AccountBookDto> UpdateAsync(Guid id, AccountBookUpdateDto input);

        Task DeleteAsync(Guid id);

        Task<PagedResultDto<LookupDto<Guid?>>> GetUserLookupAsync(LookupRequestDto input);

        Task<PagedResultDto<LookupDto<Guid?>>> GetAccountBookLookupAsync(AccountBookLookupRequestDto input);
    }
}
