// Stand-in for ABP's static client proxy registration.
using System.Reflection;
using Volo.Abp.Application.Services;
using Volo.Abp.Http.Client;

namespace Microsoft.Extensions.DependencyInjection
{
    public static class ServiceCollectionHttpClientProxyExtensions
    {
        public static IServiceCollection AddStaticHttpClientProxies(this IServiceCollection services, Assembly assembly, string remoteServiceName)
        {
            services.AddHttpClient();
            return services.Configure<AbpHttpClientOptions>(options =>
            {
                // ABP takes public, non-generic IRemoteService interfaces; this stub takes any
                // IApplicationService interface.
                foreach (var serviceType in assembly.GetTypes().Where(t => t.IsInterface && typeof(IApplicationService).IsAssignableFrom(t)))
                {
                    options.HttpClientProxies[serviceType] = remoteServiceName;
                }
            });
        }
    }
}
