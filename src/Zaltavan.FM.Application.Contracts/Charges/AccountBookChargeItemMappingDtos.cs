/*
 * Carries links between an account book and a charge item, with both ids required; the navigation
 * DTO sets the link beside full AccountBookDto and ChargeItemDto objects.
 */
using Zaltavan.FM.Accounts;

namespace Zaltavan.FM.Charges
{
    public class AccountBookChargeItemMappingDto : EntityDto<Guid>
    {
        public Guid AccountBookId { get; set; }

        public Guid ChargeItemId { get; set; }
    }

    public class AccountBookChargeItemMappingCreateDto
    {
        public Guid AccountBookId { get; set; }

        public Guid ChargeItemId { get; set; }
    }

    public class AccountBookChargeItemMappingUpdateDto : AccountBookChargeItemMappingCreateDto { }

    public class AccountBookChargeItemMappingWithNavigationPropertiesDto
    {
        public AccountBookChargeItemMappingDto AccountBookChargeItemMapping { get; set; }

        public AccountBookDto AccountBook { get; set; }

        public ChargeItemDto ChargeItem { get; set; }
    }

    /// <summary>
    /// Both filters are nullable, unlike the link's own ids, so either can be left unset.
    /// </summary>
    public class GetAccountBookChargeItemMappingsInput : PagedResultRequestDto
    {
        public Guid? AccountBookId { get; set; }

        public Guid? ChargeItemId { get; set; }
    }
}
