/*
 * Forwards account book relation create, read, update and delete calls to the remote application
 * service through ABP's HTTP client proxy. Each call makes one request, and nothing is cached
 * locally. Each method passes its own name and lists its argument types, so RequestAsync can find
 * the matching server endpoint and map the reply back to the DTO.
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
    /// Registered in place of any other IAccountBookRelationsAppService, so code that depends on
    /// the interface talks to the server without knowing it.
    /// </summary>
    [Dependency(ReplaceServices = true)]
    [ExposeServices(typeof(IAccountBookRelationsAppService), typeof(AccountBookRelationClientProxy))]
    public class AccountBookRelationClientProxy : ClientProxyBase<IAccountBookRelationsAppService>, IAccountBookRelationsAppService
    {
        public virtual async Task<PagedResultDto<AccountBookRelationDto>> GetListAsync(GetAccountBookRelationsInput input)
        {
            return await RequestAsync<PagedResultDto<AccountBookRelationDto>>(nameof(GetListAsync), new ClientProxyRequestTypeValue
            {
                { typeof(GetAccountBookRelationsInput), input }
            });
        }

        public virtual async Task<AccountBookRelationDto> GetAsync(Guid id)
        {
            return await RequestAsync<AccountBookRelationDto>(nameof(GetAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id }
            });
        }

        public virtual async Task<AccountBookRelationDto> CreateAsync(AccountBookRelationCreateDto input)
        {
            return await RequestAsync<AccountBookRelationDto>(nameof(CreateAsync), new ClientProxyRequestTypeValue
            {
                { typeof(AccountBookRelationCreateDto), input }
            });
        }

        public virtual async Task<AccountBookRelationDto> UpdateAsync(Guid id, AccountBookRelationUpdateDto input)
        {
            // Both entries are needed here. Dropping either one, or swapping their order, changes
            // the type signature used to find UpdateAsync on the server.
            return await RequestAsync<AccountBookRelationDto>(nameof(UpdateAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id },
                { typeof(AccountBookRelationUpdateDto), input }
            });
        }

        public virtual async Task DeleteAsync(Guid id)
        {
            // Uses the non-generic RequestAsync because no body is read back. The awaited task
            // completes only after the server has answered, and an error reply surfaces as an
            // exception.
            await RequestAsync(nameof(DeleteAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id }
            });
        }
    }
}
