// Stand-in for ABP's AbpModule: a module's base class.
using Microsoft.Extensions.DependencyInjection;

namespace Volo.Abp.Modularity
{
    public abstract class AbpModule
    {
        internal ServiceConfigurationContext ServiceConfigurationContext { get; set; }

        public virtual void ConfigureServices(ServiceConfigurationContext context)
        {
        }

        protected void Configure<TOptions>(Action<TOptions> configureOptions)
            where TOptions : class
        {
            // An unset context gives NullReferenceException here; ABP throws AbpException instead.
            ServiceConfigurationContext.Services.Configure(configureOptions);
        }
    }
}
