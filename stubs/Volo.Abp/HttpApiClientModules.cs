// Stand-ins for the HTTP API client modules of ABP, its commercial modules and EasyAbp: empty, as no job here calls them.
using Volo.Abp.Modularity;

namespace Volo.Abp.Identity
{
    /// <summary>
    /// This module is empty here, unlike ABP's, which depends on other modules and registers client
    /// proxies for the identity services.
    /// </summary>
    public class AbpIdentityHttpApiClientModule : AbpModule { }
}

namespace Volo.Abp.PermissionManagement
{
    public class AbpPermissionManagementHttpApiClientModule : AbpModule { }
}

namespace Volo.Abp.FeatureManagement
{
    public class AbpFeatureManagementHttpApiClientModule : AbpModule { }
}

namespace Volo.Abp.SettingManagement
{
    public class AbpSettingManagementHttpApiClientModule : AbpModule { }
}

namespace Volo.Saas.Host
{
    public class SaasHostHttpApiClientModule : AbpModule { }
}

namespace Volo.Abp.AuditLogging
{
    public class AbpAuditLoggingHttpApiClientModule : AbpModule { }
}

namespace Volo.Abp.OpenIddict
{
    public class AbpOpenIddictProHttpApiClientModule : AbpModule { }
}

namespace Volo.Abp.Account
{
    public class AbpAccountAdminHttpApiClientModule : AbpModule { }

    public class AbpAccountPublicHttpApiClientModule : AbpModule { }
}

namespace Volo.Abp.LanguageManagement
{
    public class LanguageManagementHttpApiClientModule : AbpModule { }
}

namespace Volo.CmsKit
{
    public class CmsKitProHttpApiClientModule : AbpModule { }
}

namespace Volo.Abp.Gdpr
{
    public class AbpGdprHttpApiClientModule : AbpModule { }
}

namespace Volo.Abp.TextTemplateManagement
{
    public class TextTemplateManagementHttpApiClientModule : AbpModule { }
}

namespace EasyAbp.FileManagement
{
    public class FileManagementHttpApiClientModule : AbpModule { }
}
