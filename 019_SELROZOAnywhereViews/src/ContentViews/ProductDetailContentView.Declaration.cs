using SELROZO.Anywhere.ViewModels.ContentViewVMs;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.ContentViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductDetailContentView : ContentView
    {
    }
}
