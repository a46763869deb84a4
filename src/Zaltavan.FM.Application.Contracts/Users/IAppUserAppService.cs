/*
 * Declares one call: reading an IdentityUserDto by Guid id.
 */
using Volo.Abp.Identity;

namespace Zaltavan.FM.Users
{
    public interface IAppUserAppService : IApplicationService
    {
        Task<IdentityUserDto> GetAsync(Guid id);
    }
}
