/*
 * Carries charge categories, each a name with an optional ParentId Guid; update reuses the create
 * fields, and both the paged filter and the lookup request can narrow by ParentId.
 */
namespace Zaltavan.FM.Charges
{
    public class ChargeCategoryDto : EntityDto<Guid>
    {
        public string Name { get; set; }

        public Guid? ParentId { get; set; }
    }

    public class ChargeCategoryCreateDto
    {
        public string Name { get; set; }

        public Guid? ParentId { get; set; }
    }

    public class ChargeCategoryUpdateDto : ChargeCategoryCreateDto { }

    public class GetChargeCategoriesInput : PagedResultRequestDto
    {
        public string FilterText { get; set; }

        public Guid? ParentId { get; set; }
    }

    public class ChargeCategoryLookupRequestDto : LookupRequestDto
    {
        public Guid? ParentId { get; set; }
    }
}
