/*
 * Forwards payment method operations to the remote service instead of running them in-process.
 * Each method pairs its argument types with their values and passes them, with its own name, to
 * RequestAsync. RequestAsync resolves the action and sends the HTTP call, and a non-void method
 * gets back the deserialized DTO. Nothing is cached between calls.
 */
using Volo.Abp.DependencyInjection;
using System;
using System.Threading.Tasks;
using Zaltavan.FM.Payments;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Http.Client.ClientProxying;

// ReSharper disable once CheckNamespace
namespace Zaltavan.FM.Controllers.Payments
{
    /// <summary>
    /// With ReplaceServices set, this proxy takes the interface's registration, and injecting the
    /// interface gives remote behaviour.
    /// </summary>
    [Dependency(ReplaceServices = true)]
    [ExposeServices(typeof(IPaymentMethodAppService), typeof(PaymentMethodClientProxy))]
    public class PaymentMethodClientProxy : ClientProxyBase<IPaymentMethodAppService>, IPaymentMethodAppService
    {
        public virtual async Task<PagedResultDto<PaymentMethodDto>> GetListAsync(GetPaymentMethodsInput input)
        {
            // The paging and filter input is sent as one entry, and a page of payment method DTOs
            // comes back.
            return await RequestAsync<PagedResultDto<PaymentMethodDto>>(nameof(GetListAsync), new ClientProxyRequestTypeValue
            {
                { typeof(GetPaymentMethodsInput), input }
            });
        }

        public virtual async Task<PaymentMethodDto> GetAsync(Guid id)
        {
            return await RequestAsync<PaymentMethodDto>(nameof(GetAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id }
            });
        }

        public virtual async Task<PaymentMethodDto> CreateAsync(PaymentMethodCreateDto input)
        {
            return await RequestAsync<PaymentMethodDto>(nameof(CreateAsync), new ClientProxyRequestTypeValue
            {
                { typeof(PaymentMethodCreateDto), input }
            });
        }

        public virtual async Task<PaymentMethodDto> UpdateAsync(Guid id, PaymentMethodUpdateDto input)
        {
            // The id picks which payment method to change, and the update DTO carries the new
            // values, each under its own type key.
            return await RequestAsync<PaymentMethodDto>(nameof(UpdateAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id },
                { typeof(PaymentMethodUpdateDto), input }
            });
        }

        public virtual async Task DeleteAsync(Guid id)
        {
            // The void overload is used, so no result is deserialized.
            await RequestAsync(nameof(DeleteAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id }
            });
        }
    }
}
