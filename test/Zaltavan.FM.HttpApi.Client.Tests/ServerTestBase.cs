/*
 * Each test gets its own server and client: the server starts first, its bound address goes into a
 * process-wide environment variable, and only then is the client module created; test
 * parallelization is off so no test overwrites another's address.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Xunit;
using Zaltavan.FM.HttpApi.Host;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zaltavan.FM
{
    // Starts the stand-in FM server on a free loopback port, and the client module pointed at it.
    public abstract class ServerTestBase : IDisposable
    {
        private readonly WebApplication _server = FMServer.Build(new[] { "--urls", "http://127.0.0.1:0" });
        private readonly IAbpApplication _application;

        protected ServerTestBase()
        {
            _server.StartAsync().Wait();
            // The double underscores stand for the colons of RemoteServices:Default:BaseUrl.
            Environment.SetEnvironmentVariable("RemoteServices__Default__BaseUrl", _server.Urls.First());
            _application = AbpApplicationFactory.Create<FMHttpApiClientModule>();
        }

        protected T Get<T>()
        {
            return _application.ServiceProvider.GetRequiredService<T>();
        }

        public void Dispose()
        {
            _application.Dispose();
            ((IDisposable)_server).Dispose();
        }
    }
}
