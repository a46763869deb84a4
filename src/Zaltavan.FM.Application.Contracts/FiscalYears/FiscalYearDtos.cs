/*
 * Carries fiscal years as a name with StartDate and EndDate DateTime values; update reuses the
 * create fields, and the paged list filters only by FilterText.
 */
namespace Zaltavan.FM.FiscalYears
{
    public class FiscalYearDto : EntityDto<Guid>
    {
        public string Name { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
    }

    public class FiscalYearCreateDto
    {
        public string Name { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
    }

    public class FiscalYearUpdateDto : FiscalYearCreateDto { }

    public class GetFiscalYearsInput : PagedResultRequestDto
    {
        public string FilterText { get; set; }
    }
}
