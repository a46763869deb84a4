/*
 * Carries account-book data: the read DTO adds Id through EntityDto<Guid>, update reuses the
 * create fields, and both the paged list filter and the lookup request can narrow by an optional
 * UserId.
 */
namespace Zaltavan.FM.Accounts
{
    public class AccountBookDto : EntityDto<Guid>
    {
        public string Name { get; set; }

        public Guid? UserId { get; set; }
    }

    public class AccountBookCreateDto
    {
        public string Name { get; set; }

        public Guid? UserId { get; set; }
    }

    public class AccountBookUpdateDto : AccountBookCreateDto { }

    public class GetAccountBooksInput : PagedResultRequestDto
    {
        public string FilterText { get; set; }

        public Guid? UserId { get; set; }
    }

    public class AccountBookLookupRequestDto : LookupRequestDto
    {
        public Guid? UserId { get; set; }
    }
}
