/*
 * Page event handlers that keep the checkout view model's payment-method handlers in step with the
 * UI: typed amounts go into each selected handler, and tapping a payment method resets the
 * write-off checkout's handlers.
 */
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels.Models.Checkout;
using System;
using System.Linq;
using Telerik.XamarinForms.DataGrid;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static SELROZO.Anywhere.ViewModels.ProcessCheckoutViewModel;


namespace SELROZO.Anywhere.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProcessCheckout : BaseContentPage<ProcessCheckoutViewModel>
    {

        #region Constructors


        #endregion
        #region Private Methods

        /// <summary>
        /// Sender and arguments are ignored, so every selected handler is updated, not only the one
        /// whose field changed.
        /// </summary>
        void OnPaymentAmountTextChanged(object _, EventArgs __)
        {
			foreach (var handler in this.ViewModel.SelectedPaymentMethods)
            {
                handler.Amount = handler.EnteredAmount;
                // Only credit-card handlers also receive the view model's current
                // ProcessingPaymentMethod.
                if (handler is PaymentMethodHandlerCC)
                    ((PaymentMethodHandlerCC)handler).ProcessingPaymentMethod = this.ViewModel.ProcessingPaymentMethod;
            }
        }

        void OnPaymentMethodSelected( object _, ItemTappedEventArgs ___ )
        {
            // OfType drops null entries and those not implementing IPaymentMethodHandler, so Reset
            // runs only on actual handlers.
            this.ViewModel.WriteOffCheckout.SelectedPaymentMethods.OfType<IPaymentMethodHandler>().Apply( _ => _.Reset() );
        }
        #endregion
        #region Public methods

		#endregion

	}
}
