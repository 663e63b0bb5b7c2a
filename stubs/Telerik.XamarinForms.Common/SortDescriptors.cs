// Stand-in for Telerik UI for Xamarin, Telerik.XamarinForms.Common (not served by any registry here): the sort
// descriptors a list is given; each orders items by one of their properties.
using System.Collections;
using System.Reflection;

namespace Telerik.XamarinForms.Common
{
    public enum SortOrder
    {
        Ascending,
        Descending
    }

    public abstract class SortDescriptorBase
    {
        public SortOrder SortOrder { get; set; }

        public abstract object GetKey(object item);

        public IEnumerable Sort(IEnumerable items, IComparer comparer = null)
        {
            var list = items.Cast<object>().ToList();
            comparer ??= Comparer.Default;
            var ordered = SortOrder == SortOrder.Ascending
                ? list.OrderBy(GetKey, Comparer<object>.Create(comparer.Compare))
                : list.OrderByDescending(GetKey, Comparer<object>.Create(comparer.Compare));
            return ordered.ToList();
        }
    }

    public class PropertySortDescriptor : SortDescriptorBase
    {
        public string PropertyName { get; set; }

        public override object GetKey(object item) =>
            item?.GetType().GetProperty(PropertyName, BindingFlags.Public | BindingFlags.Instance)?.GetValue(item);
    }
}
