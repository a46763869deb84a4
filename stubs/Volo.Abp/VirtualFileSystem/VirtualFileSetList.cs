// Stand-in for ABP's VirtualFileSetList: the assemblies whose embedded files are added.
using System.Reflection;

namespace Volo.Abp.VirtualFileSystem
{
    public class VirtualFileSetList : List<Assembly>
    {
        public void AddEmbedded<T>()
        {
            Add(typeof(T).Assembly);
        }
    }
}
