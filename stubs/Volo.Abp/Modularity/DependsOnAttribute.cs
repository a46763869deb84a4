// Stand-in for ABP's DependsOnAttribute.
namespace Volo.Abp.Modularity
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class DependsOnAttribute(params Type[] dependedTypes) : Attribute
    {
        /// <summary>
        /// Null stays null here; ABP stores an empty array instead.
        /// </summary>
        public Type[] DependedTypes { get; } = dependedTypes;
    }
}
