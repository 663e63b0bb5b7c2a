/*
 * Picks the view template for each step of a checkout flow by testing the runtime type of the
 * bound item against a series of handler view-model types. Xamarin.Forms calls OnSelectTemplate
 * for each item it shows. The template properties are set by whoever creates the selector, and any
 * left unset are null, so selecting them yields null.
 */
using Xamarin.Forms;

using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.ViewModels.Models.Checkout;

namespace SELROZO.Anywhere.Views.TemplateSelectors
{
	public class CheckoutTemplateSelector : DataTemplateSelector
	{
		public DataTemplate PaymentMethodTemplate { get; set; }

		public DataTemplate CreditCardTemplate { get; set; }

		public DataTemplate CheckTemplate { get; set; }

		public DataTemplate CashTemplate { get; set; }

		public DataTemplate ReceiptTemplate { get; set; }

		public DataTemplate ProcessPaymentTemplate { get; set; }
		
		public DataTemplate ErrorTemplate { get; set; }

		public DataTemplate MultiPaymentTemplate { get; set; }
		
		public DataTemplate SignatureTemplate { get; set; }

		public DataTemplate ApplicationTemplate { get; set; }

        public DataTemplate StartTemplate { get; set; }

        public DataTemplate QuestPaymentTemplate { get; set; }

		/// <summary>
		/// Type tests run top to bottom and the first match wins, so an item that matched two of
		/// these types would get the earlier template. A null item matches none of them and gets
		/// the fallback below.
		/// </summary>
		protected override DataTemplate OnSelectTemplate( object item, BindableObject container )
		{
			if ( item is CreditCardHandler )
				return CreditCardTemplate;

			else if ( item is CashHandler )
				return CashTemplate;

			else if ( item is CheckHandler )
				return CheckTemplate;

            else if (item is ReceiptHandler)
                return ReceiptTemplate;

			else if ( item is PaymentMethodHandler )
				return PaymentMethodTemplate;

            else if ( item is QuestPaymentHandler )
                return QuestPaymentTemplate;

            else if ( item is ProcessPaymentHandler )
                return ProcessPaymentTemplate;

            else if ( item is ErrorHandler )
                return ErrorTemplate;

            else if ( item is SignatureHandler)
                return SignatureTemplate;

			else if ( item is ApplicationHandler )
				return ApplicationTemplate;

            else if ( item is StartHandler )
                return StartTemplate;

			return PaymentMethodTemplate;
		}
	}
}
