/*
 * Fetches one identity user by id from the remote user service through ABP's HTTP client proxy. It
 * replaces any local IAppUserAppService registration, so callers that resolve the interface get
 * this remote lookup.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Http.Client.ClientProxying;
using Volo.Abp.Identity;

using Zaltavan.FM.Users;

namespace Zaltavan.FM.Controllers.AppUsers
{
    [Dependency(ReplaceServices = true)]
    [ExposeServices(typeof(IAppUserAppService), typeof(AppUsersClientProxy))]
    public class AppUsersClientProxy : ClientProxyBase<IAppUserAppService>, IAppUserAppService
    {
        public virtual async Task<IdentityUserDto> GetAsync(Guid id)
        {
            return await RequestAsync<IdentityUserDto>(nameof(GetAsync), new ClientProxyRequestTypeValue
            {
                { typeof(Guid), id }
            });
        }
    }
}
