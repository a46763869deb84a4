using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Application.Services;
using Volo.Abp.Http.Client.ClientProxying;
using Xunit;

namespace Zaltavan.FM
{
    public class ModuleStartTests
    {
        [Fact]
        public void Start_hands_out_a_client_proxy_for_each_service_interface()
        {
            using var application = AbpApplicationFactory.Create<FMHttpApiClientModule>();
            var serviceTypes = typeof(FMApplicationContractsModule).Assembly.GetTypes()
                .Where(t => t.IsInterface && typeof(IApplicationService).IsAssignableFrom(t))
                .ToList();

            Assert.Equal(11, serviceTypes.Count);
            foreach (var serviceType in serviceTypes)
            {
                var proxy = application.ServiceProvider.GetRequiredService(serviceType);
                Assert.Equal(typeof(ClientProxyBase<>).MakeGenericType(serviceType), proxy.GetType().BaseType);
            }
        }
    }
}
