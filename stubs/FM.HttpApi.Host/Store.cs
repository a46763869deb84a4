// Stand-in for the FM HTTP API server: one entity's rows, kept in memory.
using System.Collections.Concurrent;
using System.Globalization;
using System.Reflection;
using Volo.Abp.Application.Dtos;

namespace Zaltavan.FM.HttpApi.Host
{
    // text: the field that FilterText and a lookup's Filter search in, and a lookup's display name.
    public class Store<T>(Func<T, string> text)
        where T : EntityDto<Guid>
    {
        private readonly ConcurrentDictionary<Guid, T> _items = new();

        public Func<T, string> Text { get; } = text;

        public T Find(Guid? id)
        {
            return id.HasValue && _items.TryGetValue(id.Value, out var item) ? item : null;
        }

        public T Save(Guid id, T item)
        {
            item.Id = id;
            return _items[id] = item;
        }

        public bool Remove(Guid id)
        {
            return _items.TryRemove(id, out _);
        }

        // The rows whose Text contains textKey's value, and whose properties equal the other query keys' values.
        public List<T> Filter(IQueryCollection query, string textKey = "FilterText")
        {
            return _items.Values.Where(item => query.All(pair => pair.Key.Equals(textKey, StringComparison.OrdinalIgnoreCase)
                ? Text(item)?.Contains(pair.Value.ToString(), StringComparison.OrdinalIgnoreCase) == true
                : typeof(T).GetProperty(pair.Key, BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance) is not { } property
                    || pair.Value.ToString().Equals(Convert.ToString(property.GetValue(item), CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase)))
                .ToList();
        }
    }
}
