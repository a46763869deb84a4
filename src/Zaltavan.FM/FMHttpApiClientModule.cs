/*
 * Wires the client side of the application: it depends on the contracts module and on the HTTP
 * client modules of the framework modules it uses. It binds the contracts assembly's service
 * interfaces to one named remote service. It also embeds its resources in the virtual file system,
 * where the proxies can look up their API descriptions.
 */
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Account;
using Volo.Abp.AuditLogging;
using Volo.Abp.FeatureManagement;
using Volo.Abp.Gdpr;
using Volo.Abp.Identity;
using Volo.Abp.LanguageManagement;
using Volo.Abp.Modularity;
using Volo.Abp.OpenIddict;
using Volo.Abp.PermissionManagement;
using Volo.Abp.SettingManagement;
using Volo.Abp.TextTemplateManagement;
using Volo.Abp.VirtualFileSystem;
using Volo.CmsKit;
using Volo.Saas.Host;

namespace Zaltavan.FM
{
    /// <summary>
    /// These modules are configured before this one, so their own client proxies are registered
    /// alongside this module's.
    /// </summary>
    [DependsOn(
        typeof(FMApplicationContractsModule),
        typeof(AbpIdentityHttpApiClientModule),
        typeof(AbpPermissionManagementHttpApiClientModule),
        typeof(AbpFeatureManagementHttpApiClientModule),
        typeof(AbpSettingManagementHttpApiClientModule),
        typeof(SaasHostHttpApiClientModule),
        typeof(AbpAuditLoggingHttpApiClientModule),
        typeof(AbpOpenIddictProHttpApiClientModule),
        typeof(AbpAccountAdminHttpApiClientModule),
        typeof(AbpAccountPublicHttpApiClientModule),
        typeof(LanguageManagementHttpApiClientModule),
        typeof(CmsKitProHttpApiClientModule),
        typeof(AbpGdprHttpApiClientModule),
        typeof(TextTemplateManagementHttpApiClientModule)
        )]
    [DependsOn(typeof(EasyAbp.FileManagement.FileManagementHttpApiClientModule))]
    public class FMHttpApiClientModule : AbpModule
    {
        /// <summary>
        /// Name of the remote service configuration entry that the proxies use to find their
        /// endpoint.
        /// </summary>
        public const string RemoteServiceName = "Default";

        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            // Ties the service interfaces in the contracts assembly to the remote service name
            // above, so the generated proxies send their requests to that endpoint.
            context.Services.AddStaticHttpClientProxies(
                typeof(FMApplicationContractsModule).Assembly,
                RemoteServiceName);

            Configure<AbpVirtualFileSystemOptions>(options =>
            {
                // The proxy base reads its generated API description from the embedded files;
                // without them RequestAsync cannot resolve any action.
                options.FileSets.AddEmbedded<FMHttpApiClientModule>();
            });
        }
    }
}
