// Stand-in for ABP's ServiceConfigurationContext.
using Microsoft.Extensions.DependencyInjection;

namespace Volo.Abp.Modularity
{
    public class ServiceConfigurationContext(IServiceCollection services)
    {
        /// <summary>
        /// Null services is kept here; ABP's constructor throws ArgumentNullException.
        /// </summary>
        public IServiceCollection Services { get; } = services;
    }
}
