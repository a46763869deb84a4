/*
 * Carries charge-item data: a transaction number, a decimal amount and four optional Guid ids,
 * along with a paged filter on those ids, a read shape with related DTOs, and a count-and-sum
 * summary.
 */
using Volo.Abp.Identity;
using Zaltavan.FM.Accounts;
using Zaltavan.FM.Payments;

namespace Zaltavan.FM.Charges
{
    public class ChargeItemDto : EntityDto<Guid>
    {
        public string TransactionNumber { get; set; }

        public decimal Amount { get; set; }

        public Guid? PaymentMethodId { get; set; }

        public Guid? ChargeCategoryId { get; set; }

        public Guid? AccountBookId { get; set; }

        public Guid? UserId { get; set; }
    }

    public class ChargeItemCreateDto
    {
        public string TransactionNumber { get; set; }

        public decimal Amount { get; set; }

        public Guid? PaymentMethodId { get; set; }

        public Guid? ChargeCategoryId { get; set; }

        public Guid? AccountBookId { get; set; }

        public Guid? UserId { get; set; }
    }

    public class ChargeItemUpdateDto : ChargeItemCreateDto { }

    public class GetChargeItemsInput : PagedResultRequestDto
    {
        public string FilterText { get; set; }

        public Guid? PaymentMethodId { get; set; }

        public Guid? ChargeCategoryId { get; set; }

        public Guid? AccountBookId { get; set; }

        public Guid? UserId { get; set; }
    }

    /// <summary>
    /// Sets the charge item beside PaymentMethodDto, ChargeCategoryDto, AccountBookDto and
    /// IdentityUserDto objects, one per nullable id the item holds; Program.cs prints from its
    /// ChargeItem only.
    /// </summary>
    public class ChargeItemWithNavigationPropertiesDto
    {
        public ChargeItemDto ChargeItem { get; set; }

        public PaymentMethodDto PaymentMethod { get; set; }

        public ChargeCategoryDto ChargeCategory { get; set; }

        public AccountBookDto AccountBook { get; set; }

        public IdentityUserDto User { get; set; }
    }

    /// <summary>
    /// TotalCount is long like PagedResultDto.TotalCount, and TotalAmount keeps the decimal type of
    /// Amount, so sums of money avoid binary floating-point rounding.
    /// </summary>
    public class ChargeItemSummaryDto
    {
        public long TotalCount { get; set; }

        public decimal TotalAmount { get; set; }
    }
}
