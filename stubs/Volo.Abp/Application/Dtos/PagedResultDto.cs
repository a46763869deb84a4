// Stand-in for ABP's PagedResultDto.
namespace Volo.Abp.Application.Dtos
{
    public class PagedResultDto<T>
    {
        public long TotalCount { get; set; }

        /// <summary>
        /// An unset Items stays null here, unlike ABP, which returns an empty list.
        /// </summary>
        public IReadOnlyList<T> Items { get; set; }
    }
}
