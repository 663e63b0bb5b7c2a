/*
 * Page for the checkout view that relays the view model's mediator Finish event to the view
 * model's own Finish method once a ProcessCheckoutViewModel becomes its binding context.
 */
using SELROZO.Anywhere.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
    public partial class ProcessCheckout : global::SELROZO.Anywhere.Common.Pages.BaseContentPage<global::SELROZO.Anywhere.ViewModels.ProcessCheckoutViewModel>
    {

        public ProcessCheckout()
        {
            InitializeComponent();
        }


        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // Any other binding context, including null, leaves the mediator unsubscribed.
            if (BindingContext is ProcessCheckoutViewModel vm)
            {
                vm.Mediator.Finish += (s) =>
                {
                    // The event's argument is passed through unchanged.
                    vm.Finish(s);
                };
            }
        }
    }
}
