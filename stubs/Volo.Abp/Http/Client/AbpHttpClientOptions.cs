// Stand-in for ABP's AbpHttpClientOptions.
namespace Volo.Abp.Http.Client
{
    public class AbpHttpClientOptions
    {
        public Dictionary<Type, string> HttpClientProxies { get; } = new();
    }
}
