// Stand-in for ABP's ExposeServicesAttribute.
namespace Volo.Abp.DependencyInjection
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ExposeServicesAttribute(params Type[] serviceTypes) : Attribute
    {
        /// <summary>
        /// Null stays null here; ABP stores an empty array instead.
        /// </summary>
        public Type[] ServiceTypes { get; } = serviceTypes;
    }
}
