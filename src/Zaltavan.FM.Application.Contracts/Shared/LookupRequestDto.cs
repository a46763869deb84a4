/*
 * A paged lookup request whose text filter is named Filter, not FilterText.
 */
namespace Zaltavan.FM.Shared
{
    public class LookupRequestDto : PagedResultRequestDto
    {
        public string Filter { get; set; }
    }
}
