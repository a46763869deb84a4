/*
 * A lookup entry: an id of type TKey and display text.
 */
namespace Zaltavan.FM.Shared
{
    public class LookupDto<TKey>
    {
        public TKey Id { get; set; }

        public string DisplayName { get; set; }
    }
}
