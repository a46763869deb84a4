/*
 * Declares list, get, create, update and delete for payment methods, whose DTOs carry only a Name
 * beside the inherited Id.
 */
namespace Zaltavan.FM.Payments
{
    public interface IPaymentMethodAppService : IApplicationService
    {
        Task<PagedResultDto<PaymentMethodDto>> GetListAsync(GetPaymentMethodsInput input);

        Task<PaymentMethodDto> GetAsync(Guid id);

        Task<PaymentMethodDto> CreateAsync(PaymentMethodCreateDto input);

        Task<PaymentMethodDto> UpdateAsync(Guid id, PaymentMethodUpdateDto input);

        Task DeleteAsync(Guid id);
    }
}
