// Stand-in for ABP's application: owns the started services.
using Microsoft.Extensions.DependencyInjection;

namespace Volo.Abp
{
    internal class AbpApplication : IAbpApplication
    {
        public AbpApplication(ServiceProvider serviceProvider)
        {
            ServiceProvider = serviceProvider;
        }

        public IServiceProvider ServiceProvider { get; }

        public void Dispose()
        {
            ((ServiceProvider)ServiceProvider).Dispose();
        }
    }
}
