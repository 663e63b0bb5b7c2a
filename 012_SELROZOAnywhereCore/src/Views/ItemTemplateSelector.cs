/*
 * Picks the show template for enabled shell items and the hide template otherwise. The item must
 * be a ShellItem, or the cast throws InvalidCastException.
 */
using Xamarin.Forms;

namespace SELROZO.Anywhere.Core.Views
{
    public class ItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate ShowItemTemplate { get; set; }
        public DataTemplate HideItemTemplate { get; set; }
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            return ((ShellItem) item).IsEnabled ? ShowItemTemplate : HideItemTemplate;
        }
    }
}
