// Stand-in for ABP's PagedResultRequestDto.
namespace Volo.Abp.Application.Dtos
{
    public class PagedResultRequestDto
    {
        public int SkipCount { get; set; }

        /// <summary>
        /// There is no range check here, unlike ABP, which rejects a MaxResultCount above its
        /// configured maximum.
        /// </summary>
        public int MaxResultCount { get; set; } = 10;
    }
}
