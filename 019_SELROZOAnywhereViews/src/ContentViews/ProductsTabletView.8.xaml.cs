using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.ContentViews
{
    public partial class ProductsTabletView : ContentView
    {
    }
}
