// Stand-in for ABP's IdentityUserDto.
using Volo.Abp.Application.Dtos;

namespace Volo.Abp.Identity
{
    public class IdentityUserDto : EntityDto<Guid>
    {
        public string UserName { get; set; }
    }
}
