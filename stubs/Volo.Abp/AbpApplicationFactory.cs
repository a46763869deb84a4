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
            var context = new ServiceConfigurationContext(services);
            var assemblies = new HashSet<Assembly>();
            foreach (var moduleType in SortModules(typeof(TStartupModule), new List<Type>()))
            {
                if (assemblies.Add(moduleType.Assembly))
                {
                    AddExposedServices(services, moduleType.Assembly);
                }

                var module = (AbpModule)Activator.CreateInstance(moduleType);
                module.ServiceConfigurationContext = context;
                module.ConfigureServices(context);
            }

            services.AddSingleton<IConfiguration>(new ConfigurationBuilder()
                .SetBasePath(Directory.GetCurrentDirectory())
                .AddJsonFile("appsettings.json", optional: true)
                .AddEnvironmentVariables()
                .Build());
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

        private static void AddExposedServices(IServiceCollection services, Assembly assembly)
        {
            foreach (var type in assembly.GetTypes().Where(t => t.IsDefined(typeof(ExposeServicesAttribute))))
            {
                foreach (var serviceType in type.GetCustomAttribute<ExposeServicesAttribute>().ServiceTypes)
                {
                    var descriptor = ServiceDescriptor.Transient(serviceType, provider =>
                    {
                        // Property injection, as ABP does it, of the service provider that a client proxy uses.
                        var service = ActivatorUtilities.CreateInstance(provider, type);
                        type.GetProperty("ServiceProvider")?.SetValue(service, provider);
                        return service;
                    });
                    if (type.GetCustomAttribute<DependencyAttribute>()?.ReplaceServices == true)
                    {
                        services.Replace(descriptor);
                    }
                    else
                    {
                        services.Add(descriptor);
                    }
                }
            }
        }
    }
}
