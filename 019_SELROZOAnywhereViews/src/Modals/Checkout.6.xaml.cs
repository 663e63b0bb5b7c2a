using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.Modals
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Checkout : BaseContentPage<CheckoutViewModel>
    {

    }
}
