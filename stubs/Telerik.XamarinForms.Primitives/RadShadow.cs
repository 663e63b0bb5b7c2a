// Stand-in for Telerik UI for Xamarin, RadShadow and TabViewItem (not served by any registry here): a content view
// with shadow settings, and a tab of a tab view.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    public class RadShadow : ContentView
    {
        public Color Color { get; set; }
        public double ShadowOpacity { get; set; }
        public double BlurRadius { get; set; }
        public Thickness CornerRadius { get; set; }
    }

    public class TabViewItem : ContentView
    {
    }
}
