// Stand-in for ABP's application: owns the started services.
using Microsoft.Extensions.DependencyInjection;

namespace Volo.Abp
{
    internal class AbpApplication(ServiceProvider serviceProvider) : IAbpApplication
    {
        public IServiceProvider ServiceProvider => serviceProvider;

        public void Dispose()
        {
            serviceProvider.Dispose();
        }
    }
}
