// Stand-in for the FM HTTP API server: one entity's rows, kept in memory.
using System.Collections.Concurrent;
using System.Globalization;
using System.Reflection;
using Volo.Abp.Application.Dtos;

namespace Zaltavan.FM.HttpApi.Host
{
    public class Store<T>
        where T : EntityDto<Guid>
    {
        private readonly ConcurrentDictionary<Guid, T> _items = new ConcurrentDictionary<Guid, T>();

        public Store(Func<T, string> text)
        {
            Text = text;
        }

        // The field that FilterText and a lookup's Filter search in, and a lookup's display name.
        public Func<T, string> Text { get; }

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

        // The rows whose Text contains the value of textKey, ignoring case, and whose properties equal
        // the values of the other query keys that name one.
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
