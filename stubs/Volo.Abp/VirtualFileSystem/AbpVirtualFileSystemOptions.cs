// Stand-in for ABP's AbpVirtualFileSystemOptions.
namespace Volo.Abp.VirtualFileSystem
{
    public class AbpVirtualFileSystemOptions
    {
        public VirtualFileSetList FileSets { get; } = new();
    }
}
