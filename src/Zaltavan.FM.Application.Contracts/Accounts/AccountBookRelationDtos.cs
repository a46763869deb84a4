/*
 * Carries a link between two account books as two required Guids; update reuses the create fields,
 * and the paged list filters only by AccountBookId, never by RelatedAccountBookId.
 */
namespace Zaltavan.FM.Accounts
{
    public class AccountBookRelationDto : EntityDto<Guid>
    {
        public Guid AccountBookId { get; set; }

        public Guid RelatedAccountBookId { get; set; }
    }

    public class AccountBookRelationCreateDto
    {
        public Guid AccountBookId { get; set; }

        public Guid RelatedAccountBookId { get; set; }
    }

    public class AccountBookRelationUpdateDto : AccountBookRelationCreateDto { }

    public class GetAccountBookRelationsInput : PagedResultRequestDto
    {
        public Guid? AccountBookId { get; set; }
    }
}
