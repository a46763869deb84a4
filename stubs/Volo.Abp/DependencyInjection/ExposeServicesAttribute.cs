// Stand-in for ABP's ExposeServicesAttribute.
namespace Volo.Abp.DependencyInjection
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ExposeServicesAttribute : Attribute
    {
        public ExposeServicesAttribute(params Type[] serviceTypes)
        {
            ServiceTypes = serviceTypes;
        }

        public Type[] ServiceTypes { get; }
    }
}
