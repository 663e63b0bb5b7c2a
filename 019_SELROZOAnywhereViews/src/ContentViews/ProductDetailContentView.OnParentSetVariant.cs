/*
 * Hooks the product detail view's parent change, passing it straight to Xamarin.Forms, and holds a
 * flag that starts false.
 */
using ZXing.Net.Mobile.Forms;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Service;
using SELROZO.Anywhere.ViewModels;
using Telerik.XamarinForms.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.ContentViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductDetailContentView : ContentView
    {
        bool IsFromList = false;

        protected override void OnParentSet()
        {
            // Keeps the default Xamarin.Forms handling that runs when this view gains or loses a
            // parent.
            base.OnParentSet();

        }
    }
}
