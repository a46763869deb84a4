/*
 * Carries payment methods as a Name only; the read DTO adds Id, and the paged list filters by
 * FilterText.
 */
namespace Zaltavan.FM.Payments
{
    public class PaymentMethodDto : EntityDto<Guid>
    {
        public string Name { get; set; }
    }

    public class PaymentMethodCreateDto
    {
        public string Name { get; set; }
    }

    public class PaymentMethodUpdateDto : PaymentMethodCreateDto { }

    public class GetPaymentMethodsInput : PagedResultRequestDto
    {
        public string FilterText { get; set; }
    }
}
