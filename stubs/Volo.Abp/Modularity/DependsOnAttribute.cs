// Stand-in for ABP's DependsOnAttribute.
namespace Volo.Abp.Modularity
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class DependsOnAttribute : Attribute
    {
        public DependsOnAttribute(params Type[] dependedTypes)
        {
            DependedTypes = dependedTypes;
        }

        public Type[] DependedTypes { get; }
    }
}
