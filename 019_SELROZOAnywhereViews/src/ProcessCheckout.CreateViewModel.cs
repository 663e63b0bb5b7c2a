/*
 * Builds the checkout page's view model by handing it the page itself, and exposes the base page's
 * ViewModel again under a second property for scanner and coupon use.
 */
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.ViewModels.Models.Checkout;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProcessCheckout : BaseContentPage<ProcessCheckoutViewModel>
    {

        /// <inheritdoc />
        protected override ProcessCheckoutViewModel CreateViewModel()
        {
            // The view model is constructed with a reference to this page rather than standalone.
            return new ProcessCheckoutViewModel(this);
        }

        /// <summary>
        /// Scanner viewmodel for getting coupon data
        /// </summary>
        public ProcessCheckoutViewModel ScannerViewModel { get => ViewModel; }
    }
}
