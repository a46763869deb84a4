/*
 * Implements the account-book/charge-item mapping service interface on the client by sending each
 * call to a remote server over HTTP. Every method hands its own name and a list of parameter types
 * paired with argument values to the inherited RequestAsync. RequestAsync matches that list
 * against the remote API description, sends the request and deserializes the reply into the
 * declared return type. No state is kept between calls, so they can be made in any order.
 */
using Volo.Abp.DependencyInjection;
using System;
using System.Threading.Tasks;
using Zaltavan.FM.Charges;
using Zaltavan.FM.Shared;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Http.Client.ClientProxying;

// ReSharper disable once CheckNamespace
namespace Zaltavan.FM.Controllers.Charges
{
    /// <summary>
    /// Replaces any earlier registration of the interface and exposes this proxy under both the
    /// interface and its own type, so code that injects the interface reaches the remote server
    /// instead of a local implementation.
    /// </summary>
    [Dependency(ReplaceServices = true)]
    [ExposeServices(typeof(IAccountBookChargeItemMappingsAppService), typeof(AccountBookChargeItemMappingClientProxy))]
    public class AccountBookChargeItemMappingClientProxy : ClientProxyBase<IAccountBookChargeItemMappingsAppService>, IAccountBookChargeItemMappingsAppService
    {
        public virtual async Task<PagedResultDto<AccountBookChargeItemMappingWithNavigationPropertiesDto>> GetListAsync(GetAccountBookChargeItemMappingsInput input)
        {
            // The name from nameof and the type key together pick the remote action, so renaming
            // this method or changing its parameter type breaks the lookup.
            return await RequestAsync<PagedResultDto<AccountBookChargeItemMappingWithNavigationPropertiesDto>>(nameof(GetListAsync), new ClientProxyRequestTypeValue
            {
                { typeof(GetAccountBookChargeItemMappingsInput), input }
            });
        }

        public virtual async Task<ChargeItemSummaryDto> GetSummaryAsync(GetAccountBookChargeItemMappingsInput input)
        {
            return await RequestAsync<ChargeItemSummaryDto>(nameof(GetSummaryAsync), new ClientProxyRequestTypeValue
            {
                { typeof(GetAccountBookChargeItemMappingsInput), input }
            });
        }

        /// <summary>
        /// Returns a FileDto descriptor, not the spreadsheet content itself; FileClientProxy's
        /// methods take a FileDto and return the content as bytes or as a stream.
        /// </summary>
        public virtual async Task<FileDto> GetListToExcelAsync(GetAccountBookChargeItemMappingsInput input)
        {
            return await RequestAsync<FileDto>(nameof(GetListToExcelAsync), new ClientProxyRequestTypeValue
            {
                { typeof(GetAccountBookChargeItemMappingsInput), input }
            });
        }

        public virtual async Task<AccountBookChargeItemMappingWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id)
        {
            return await RequestAsync<AccountBookChargeItemMappingWithNavigationPropertiesDto>(nameof(GetWithNavigationPropertiesAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id }
            });
        }

        public virtual async Task<AccountBookChargeItemMappingDto> GetAsync(Guid id)
        {
            return await RequestAsync<AccountBookChargeItemMappingDto>(nameof(GetAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id }
            });
        }

        /// <summary>
        /// Both lookup calls send the same request type, and only the method name tells the server
        /// which list to search.
        /// </summary>
        public virtual async Task<PagedResultDto<LookupDto<Guid>>> GetAccountBookLookupAsync(LookupRequestDto input)
        {
            return await RequestAsync<PagedResultDto<LookupDto<Guid>>>(nameof(GetAccountBookLookupAsync), new ClientProxyRequestTypeValue
            {
                { typeof(LookupRequestDto), input }
            });
        }

        public virtual async Task<PagedResultDto<LookupDto<Guid>>> GetChargeItemLookupAsync(LookupRequestDto input)
        {
            return await RequestAsync<PagedResultDto<LookupDto<Guid>>>(nameof(GetChargeItemLookupAsync), new ClientProxyRequestTypeValue
            {
                { typeof(LookupRequestDto), input }
            });
        }

        public virtual async Task<AccountBookChargeItemMappingDto> CreateAsync(AccountBookChargeItemMappingCreateDto input)
        {
            return await RequestAsync<AccountBookChargeItemMappingDto>(nameof(CreateAsync), new ClientProxyRequestTypeValue
            {
                { typeof(AccountBookChargeItemMappingCreateDto), input }
            });
        }

        public virtual async Task<AccountBookChargeItemMappingDto> UpdateAsync(Guid id, AccountBookChargeItemMappingUpdateDto input)
        {
            // The id and the update body go in as two entries with different type keys, so each
            // can be bound to its own parameter of the action.
            return await RequestAsync<AccountBookChargeItemMappingDto>(nameof(UpdateAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id },
                { typeof(AccountBookChargeItemMappingUpdateDto), input }
            });
        }

        public virtual async Task DeleteAsync(Guid id)
        {
            // This RequestAsync overload has no result type, so nothing is deserialized and the
            // task only signals that the call has finished.
            await RequestAsync(nameof(DeleteAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id }
            });
        }
    }
}
