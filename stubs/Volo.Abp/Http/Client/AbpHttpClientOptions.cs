// Stand-in for ABP's AbpHttpClientOptions.
namespace Volo.Abp.Http.Client
{
    public class AbpHttpClientOptions
    {
        // The remote service name of each service interface that has a client proxy.
        public Dictionary<Type, string> HttpClientProxies { get; } = new Dictionary<Type, string>();
    }
}
