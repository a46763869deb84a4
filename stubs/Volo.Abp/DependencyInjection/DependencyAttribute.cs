// Stand-in for ABP's DependencyAttribute.
namespace Volo.Abp.DependencyInjection
{
    [AttributeUsage(AttributeTargets.Class)]
    public class DependencyAttribute : Attribute
    {
        /// <summary>
        /// Unlike ABP's attribute, this one lacks Lifetime and TryRegister.
        /// </summary>
        public bool ReplaceServices { get; set; }
    }
}
