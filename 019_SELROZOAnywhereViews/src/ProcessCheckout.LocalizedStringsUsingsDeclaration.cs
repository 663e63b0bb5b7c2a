using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.Models.Extensions;
using SELROZO.Anywhere.Resources.LocalizedStrings;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.ViewModels.Models.Checkout;
using SELROZO.Anywhere.ViewModels.MPoint;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using static SELROZO.Anywhere.ViewModels.Models.Checkout.CheckoutViewModel;
using static SELROZO.Anywhere.ViewModels.Models.Checkout.ReceiptHandler;
using NavigationPage = Xamarin.Forms.NavigationPage;

namespace SELROZO.Anywhere.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProcessCheckout : BaseContentPage<ProcessCheckoutViewModel>
    {
    }
}
