// Stand-in for ABP's IAbpApplication.
namespace Volo.Abp
{
    public interface IAbpApplication : IDisposable
    {
        IServiceProvider ServiceProvider { get; }
    }
}
