// Stand-in for Xamarin.CommunityToolkit.Markup (not served by any registry here): Bind, which binds a property of a
// view and hands the view back.
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.Markup
{
    public static class BindableObjectExtensions
    {
        public static TBindable Bind<TBindable>(this TBindable bindable, BindableProperty targetProperty, string path = ".", BindingMode mode = BindingMode.Default, IValueConverter converter = null, object source = null)
            where TBindable : BindableObject
        {
            bindable.SetBinding(targetProperty, new Binding(path, mode, converter, source: source));
            return bindable;
        }
    }
}
