/*
 * Lets this program call the statement application service remotely. Each interface call becomes
 * an ABP client request, and the method name and argument types choose the server action. The
 * deserialized StatementDto or paged list is returned to the caller. The proxy does no checks of
 * its own, so anything the server rejects surfaces from RequestAsync as an exception.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Http.Client.ClientProxying;
using Volo.Abp.Http.Client;
using Volo.Abp.Application.Dtos;

using Zaltavan.FM.Accounts;

namespace Zaltavan.FM.Controllers.Accounts
{
    /// <summary>
    /// The class is exposed under both the interface and its concrete type, and ReplaceServices
    /// makes it take precedence over any earlier registration of IStatementAppService.
    /// </summary>
    [Dependency(ReplaceServices = true)]
    [ExposeServices(typeof(IStatementAppService), typeof(StatementClientProxy))]
    public class StatementClientProxy : ClientProxyBase<IStatementAppService>, IStatementAppService
    {
        public virtual async Task<PagedResultDto<StatementDto>> GetListAsync(GetStatementsInput input)
        {
            return await RequestAsync<PagedResultDto<StatementDto>>(nameof(GetListAsync), new ClientProxyRequestTypeValue
            {
                { typeof(GetStatementsInput), input }
            });
        }

        public virtual async Task<StatementDto> GetAsync(Guid id)
        {
            return await RequestAsync<StatementDto>(nameof(GetAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id }
            });
        }

        public virtual async Task<StatementDto> CreateAsync(StatementCreateDto input)
        {
            return await RequestAsync<StatementDto>(nameof(CreateAsync), new ClientProxyRequestTypeValue
            {
                { typeof(StatementCreateDto), input }
            });
        }

        public virtual async Task<StatementDto> UpdateAsync(Guid id, StatementUpdateDto input)
        {
            return await RequestAsync<StatementDto>(nameof(UpdateAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id },
                { typeof(StatementUpdateDto), input }
            });
        }

        /// <summary>
        /// Has the same Guid-plus-DTO shape as UpdateAsync, but its own method name and the
        /// StatementUpdateResultDto type together select a separate server action.
        /// </summary>
        public virtual async Task<StatementDto> UpdateResultAsync(Guid id, StatementUpdateResultDto input)
        {
            return await RequestAsync<StatementDto>(nameof(UpdateResultAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id },
                { typeof(StatementUpdateResultDto), input }
            });
        }

        public virtual async Task DeleteAsync(Guid id)
        {
            await RequestAsync(nameof(DeleteAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id }
            });
        }
    }
}
