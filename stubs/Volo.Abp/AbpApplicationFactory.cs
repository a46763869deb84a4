// Stand-in for ABP's AbpApplicationFactory: starts a module and the modules it depends on.
using System.Reflection;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Modularity;

namespace Volo.Abp
{
    public static class AbpApplicationFactory
    {
        public static IAbpApplication Create<TStartupModule>()
            where TStartupModule : AbpModule
        {
            var services = new ServiceCollection();
            var moduleTypes = SortModules(typeof(TStartupModule), new());
            foreach (var type in moduleTypes.Select(t => t.Assembly).Distinct().SelectMany(a => a.GetTypes()))
            {
                foreach (var serviceType in type.GetCustomAttribute<ExposeServicesAttribute>()?.ServiceTypes ?? Type.EmptyTypes)
                {
                    if (type.GetCustomAttribute<DependencyAttribute>()?.ReplaceServices == true)
                    {
                        services.RemoveAll(serviceType);
                    }

                    // Each exposed service is registered as transient here, whatever lifetime ABP
                    // would give the class.
                    services.AddTransient(serviceType, provider => CreateService(provider, type));
                }
            }

            var context = new ServiceConfigurationContext(services);
            foreach (var module in moduleTypes.Select(t => (AbpModule)Activator.CreateInstance(t)))
            {
                module.ServiceConfigurationContext = context;
                // Only ConfigureServices runs here; ABP also runs each module's
                // PreConfigureServices and PostConfigureServices.
                module.ConfigureServices(context);
            }

            services.AddSingleton<IConfiguration>(new ConfigurationBuilder()
                .SetBasePath(Directory.GetCurrentDirectory())
                .AddJsonFile("appsettings.json", optional: true)
                .AddEnvironmentVariables()
                .Build());
            // The provider is built at once here, unlike ABP, which sets ServiceProvider only when
            // Initialize is called.
            return new AbpApplication(services.BuildServiceProvider());
        }

        // Each module once, its dependencies before it.
        private static List<Type> SortModules(Type moduleType, List<Type> modules)
        {
            if (!modules.Contains(moduleType))
            {
                foreach (var dependsOn in moduleType.GetCustomAttributes<DependsOnAttribute>())
                {
                    dependsOn.DependedTypes.ToList().ForEach(t => SortModules(t, modules));
                }

                modules.Add(moduleType);
            }

            return modules;
        }

        // Property injection, as ABP does it, of the service provider that a client proxy uses.
        private static object CreateService(IServiceProvider provider, Type type)
        {
            var service = ActivatorUtilities.CreateInstance(provider, type);
            type.GetProperty("ServiceProvider")?.SetValue(service, provider);
            return service;
        }
    }
}
