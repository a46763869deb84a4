// Stand-in for ABP's IApplicationService: a marker.
namespace Volo.Abp.Application.Services
{
    public interface IApplicationService
    {
    }
}
