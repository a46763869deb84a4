/*
 * Starts the client module alone and checks that each contracts interface resolves to a
 * ClientProxyBase of that interface.
 */
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Http.Client.ClientProxying;
using Xunit;

namespace Zaltavan.FM
{
    public class ModuleStartTests
    {
        [Fact]
        public void Start_hands_out_each_service_interface_as_its_client_proxy()
        {
            using var application = AbpApplicationFactory.Create<FMHttpApiClientModule>();
            var serviceTypes = typeof(FMApplicationContractsModule).Assembly.GetTypes().Where(t => t.IsInterface).ToList();

            // Adding or removing a contracts interface changes this count of 11.
            Assert.Equal(11, serviceTypes.Count);
            Assert.All(serviceTypes, t => Assert.IsAssignableFrom(typeof(ClientProxyBase<>).MakeGenericType(t), application.ServiceProvider.GetRequiredService(t)));
        }
    }
}
