/*
 * Implements the charge item application service as a remote HTTP proxy. It covers a paged list, a
 * summary and an Excel export that all take the same GetChargeItemsInput filter. It also covers
 * single fetches by id or transaction number, and lookups for payment methods, charge categories,
 * account books and users. Finally, it handles create, update, delete, and creating several
 * attachments in one call. Every method delegates to ABP's RequestAsync with its own name and a
 * type-keyed argument list, and the server action is chosen from those. The proxy keeps no state,
 * so calls are independent.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Http.Client.ClientProxying;
using Zaltavan.FM.Shared;
using Zaltavan.FM.Attachments;

using Zaltavan.FM.Charges;

namespace Zaltavan.FM.Controllers.Charges
{
    /// <summary>
    /// Replaces any other IChargeItemAppService registration, so callers that resolve the interface
    /// reach the server through this proxy.
    /// </summary>
    [Dependency(ReplaceServices = true)]
    [ExposeServices(typeof(IChargeItemAppService), typeof(ChargeItemClientProxy))]
    public class ChargeItemClientProxy : ClientProxyBase<IChargeItemAppService>, IChargeItemAppService
    {
        public virtual async Task<PagedResultDto<ChargeItemWithNavigationPropertiesDto>> GetListAsync(GetChargeItemsInput input)
        {
            return await RequestAsync<PagedResultDto<ChargeItemWithNavigationPropertiesDto>>(nameof(GetListAsync), new ClientProxyRequestTypeValue
            {
                { typeof(GetChargeItemsInput), input }
            });
        }

        /// <summary>
        /// Takes the same filter type as GetListAsync, so only the method name tells the two
        /// requests apart. Renaming either method breaks the action lookup.
        /// </summary>
        public virtual async Task<ChargeItemSummaryDto> GetSummaryAsync(GetChargeItemsInput input)
        {
            return await RequestAsync<ChargeItemSummaryDto>(nameof(GetSummaryAsync), new ClientProxyRequestTypeValue
            {
                { typeof(GetChargeItemsInput), input }
            });
        }

        /// <summary>
        /// This export is requested as a FileDto, so the file arrives deserialized from the
        /// response body. The attachment proxy's Excel export, by contrast, returns a stream.
        /// </summary>
        public virtual async Task<FileDto> GetListToExcelAsync(GetChargeItemsInput input)
        {
            return await RequestAsync<FileDto>(nameof(GetListToExcelAsync), new ClientProxyRequestTypeValue
            {
                { typeof(GetChargeItemsInput), input }
            });
        }

        public virtual async Task<ChargeItemWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id)
        {
            return await RequestAsync<ChargeItemWithNavigationPropertiesDto>(nameof(GetWithNavigationPropertiesAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id }
            });
        }

        public virtual async Task<ChargeItemDto> GetAsync(Guid id)
        {
            return await RequestAsync<ChargeItemDto>(nameof(GetAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id }
            });
        }

        public virtual async Task<ChargeItemDto> GetByTransactionNumberAsync(string transactionNumber)
        {
            // Keyed by typeof(string) so the signature lookup matches the string parameter. Where
            // the value goes in the URL or query string is decided by the server's action
            // description, not by this code.
            return await RequestAsync<ChargeItemDto>(nameof(GetByTransactionNumberAsync), new ClientProxyRequestTypeValue
            {
                { typeof(string), transactionNumber }
            });
        }

        public virtual async Task<PagedResultDto<LookupDto<Guid?>>> GetPaymentMethodLookupAsync(LookupRequestDto input)
        {
            return await RequestAsync<PagedResultDto<LookupDto<Guid?>>>(nameof(GetPaymentMethodLookupAsync), new ClientProxyRequestTypeValue
            {
                { typeof(LookupRequestDto), input }
            });
        }

        public virtual async Task<PagedResultDto<LookupDto<Guid?>>> GetChargeCategoryLookupAsync(ChargeCategoryLookupRequestDto input)
        {
            // The category lookup takes its own ChargeCategoryLookupRequestDto, while the payment
            // method, account book and user lookups share LookupRequestDto. Those three are told
            // apart by method name alone.
            return await RequestAsync<PagedResultDto<LookupDto<Guid?>>>(nameof(GetChargeCategoryLookupAsync), new ClientProxyRequestTypeValue
            {
                { typeof(ChargeCategoryLookupRequestDto), input }
            });
        }

        public virtual async Task<PagedResultDto<LookupDto<Guid?>>> GetAccountBookLookupAsync(LookupRequestDto input)
        {
            return await RequestAsync<PagedResultDto<LookupDto<Guid?>>>(nameof(GetAccountBookLookupAsync), new ClientProxyRequestTypeValue
            {
                { typeof(LookupRequestDto), input }
            });
        }

        public virtual async Task<PagedResultDto<LookupDto<Guid?>>> GetUserLookupAsync(LookupRequestDto input)
        {
            return await RequestAsync<PagedResultDto<LookupDto<Guid?>>>(nameof(GetUserLookupAsync), new ClientProxyRequestTypeValue
            {
                { typeof(LookupRequestDto), input }
            });
        }

        public virtual async Task<ChargeItemDto> CreateAsync(ChargeItemCreateDto input)
        {
            return await RequestAsync<ChargeItemDto>(nameof(CreateAsync), new ClientProxyRequestTypeValue
            {
                { typeof(ChargeItemCreateDto), input }
            });
        }

        public virtual async Task<ChargeItemDto> UpdateAsync(Guid id, ChargeItemUpdateDto input)
        {
            // The id goes first and the update DTO second, in the interface's parameter order,
            // because the argument types in sequence form part of the action key.
            return await RequestAsync<ChargeItemDto>(nameof(UpdateAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id },
                { typeof(ChargeItemUpdateDto), input }
            });
        }

        public virtual async Task DeleteAsync(Guid id)
        {
            await RequestAsync(nameof(DeleteAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id }
            });
        }

        public virtual async Task<List<AttachmentDto>> CreateAttachmentsAsync(AttachmentCreateBulkDto input)
        {
            // Sends all the attachments in one request and returns the created attachments as a
            // list in one reply, instead of one CreateAsync call per attachment on the attachment
            // proxy.
            return await RequestAsync<List<AttachmentDto>>(nameof(CreateAttachmentsAsync), new ClientProxyRequestTypeValue
            {
                { typeof(AttachmentCreateBulkDto), input }
            });
        }
    }
}
