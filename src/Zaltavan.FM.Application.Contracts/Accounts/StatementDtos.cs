/*
 * Carries statement data; Result appears only on the read DTO and on StatementUpdateResultDto, so
 * name and account book change through one update DTO and Result through another.
 */
namespace Zaltavan.FM.Accounts
{
    public class StatementDto : EntityDto<Guid>
    {
        public string Name { get; set; }

        public Guid AccountBookId { get; set; }

        public string Result { get; set; }
    }

    public class StatementCreateDto
    {
        public string Name { get; set; }

        public Guid AccountBookId { get; set; }
    }

    public class StatementUpdateDto : StatementCreateDto { }

    public class StatementUpdateResultDto
    {
        public string Result { get; set; }
    }

    public class GetStatementsInput : PagedResultRequestDto
    {
        public string FilterText { get; set; }

        public Guid? AccountBookId { get; set; }
    }
}
