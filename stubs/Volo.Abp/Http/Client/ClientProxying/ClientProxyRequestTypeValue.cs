// Stand-in for ABP's ClientProxyRequestTypeValue: a call's arguments with their types.
namespace Volo.Abp.Http.Client.ClientProxying
{
    public class ClientProxyRequestTypeValue : List<KeyValuePair<Type, object>>
    {
        public void Add(Type type, object value)
        {
            Add(new(type, value));
        }
    }
}
