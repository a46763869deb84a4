/*
 * Exposes the account book application service to this program over HTTP. Each method puts its
 * arguments into a request value keyed by parameter type and passes it to ABP's RequestAsync.
 * RequestAsync picks the server action by service, method name and argument types, sends the
 * request, and deserializes the reply into the declared return type. No state is kept between
 * calls, so the methods can be called in any order.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Http.Client.ClientProxying;
using Volo.Abp.Http.Client;
using Volo.Abp.Application.Dtos;
using Zaltavan.FM.Shared;

using Zaltavan.FM.Accounts;

namespace Zaltavan.FM.Controllers.Accounts
{
    /// <summary>
    /// Because this class replaces registered services, anything that resolves
    /// IAccountBookAppService here gets this HTTP proxy instead of a local implementation. The
    /// class can also be resolved by its own type.
    /// </summary>
    [Dependency(ReplaceServices = true)]
    [ExposeServices(typeof(IAccountBookAppService), typeof(AccountBookClientProxy))]
    public class AccountBookClientProxy : ClientProxyBase<IAccountBookAppService>, IAccountBookAppService
    {
        public virtual async Task<PagedResultDto<AccountBookDto>> GetListAsync(GetAccountBooksInput input)
        {
            // Each entry is keyed by parameter type, not parameter name, so the keys must match
            // the interface signature exactly or the remote action lookup fails.
            return await RequestAsync<PagedResultDto<AccountBookDto>>(nameof(GetListAsync), new ClientProxyRequestTypeValue
            {
                { typeof(GetAccountBooksInput), input }
            });
        }

        public virtual async Task<AccountBookDto> GetAsync(Guid id)
        {
            return await RequestAsync<AccountBookDto>(nameof(GetAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id }
            });
        }

        public virtual async Task<AccountBookDto> CreateAsync(AccountBookCreateDto input)
        {
            return await RequestAsync<AccountBookDto>(nameof(CreateAsync), new ClientProxyRequestTypeValue
            {
                { typeof(AccountBookCreateDto), input }
            });
        }

        public virtual async Task<AccountBookDto> UpdateAsync(Guid id, AccountBookUpdateDto input)
        {
            // The Guid goes first and the update DTO second, matching the parameter order, because
            // the types in this order form part of the action key.
            return await RequestAsync<AccountBookDto>(nameof(UpdateAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id },
                { typeof(AccountBookUpdateDto), input }
            });
        }

        public virtual async Task DeleteAsync(Guid id)
        {
            await RequestAsync(nameof(DeleteAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id }
            });
        }

        public virtual async Task<PagedResultDto<LookupDto<Guid?>>> GetUserLookupAsync(LookupRequestDto input)
        {
            return await RequestAsync<PagedResultDto<LookupDto<Guid?>>>(nameof(GetUserLookupAsync), new ClientProxyRequestTypeValue
            {
                { typeof(LookupRequestDto), input }
            });
        }

        public virtual async Task<PagedResultDto<LookupDto<Guid?>>> GetAccountBookLookupAsync(AccountBookLookupRequestDto input)
        {
            return await RequestAsync<PagedResultDto<LookupDto<Guid?>>>(nameof(GetAccountBookLookupAsync), new ClientProxyRequestTypeValue
            {
                { typeof(AccountBookLookupRequestDto), input }
            });
        }
    }
}
