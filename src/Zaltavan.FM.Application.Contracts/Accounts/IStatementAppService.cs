/*
 * Declares statement operations in which UpdateResultAsync is the only method whose input carries
 * Result; the create and update DTOs leave it out.
 */
namespace Zaltavan.FM.Accounts
{
    public interface IStatementAppService : IApplicationService
    {
        Task<PagedResultDto<StatementDto>> GetListAsync(GetStatementsInput input);

        Task<StatementDto> GetAsync(Guid id);

        Task<StatementDto> CreateAsync(StatementCreateDto input);

        Task<StatementDto> UpdateAsync(Guid id, StatementUpdateDto input);

        Task<StatementDto> UpdateResultAsync(Guid id, StatementUpdateResultDto input);

        Task DeleteAsync(Guid id);
    }
}
