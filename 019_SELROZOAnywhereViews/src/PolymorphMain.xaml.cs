/*
 * A modal page keeps a cart's items and their total, and lets the user cancel the transaction.
 * Cancelling asks for confirmation, then sends a cancelled response through the main page's
 * JavaScript callback provider and closes the modal.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SELROZO.Anywhere.Models.Polymorph;


namespace SELROZO.Anywhere.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PolymorphMain : ContentPage
    {
        private readonly CartItem[] _cartItems;
        private readonly decimal _transactionAmount;
        private readonly bool _external;

        public PolymorphMain(CartItem[] cartItems, string cartId = null, bool external = false)
        {
            InitializeComponent();
            _external = external;
            _cartItems = cartItems;
            // The total is each quantity times unit price, summed. For example, 2 at 1.50 plus 1
            // at 4.00 gives 7.00, and an empty cart gives 0.
            _transactionAmount = _cartItems.Sum(ci => ci.Quantity * ci.UnitPrice);
        }

        private async void Cancel_Clicked(object sender, EventArgs e)
        {
            if (await DisplayAlert(@"Cancel",
                @"Are you sure you want to cancel the transaction?",
                @"Yes",
                @"No"))
            {
                // If the main page lacks this interface, a confirmed cancel sends nothing and
                // leaves the modal open.
                if (Application.Current.MainPage is Common.Interfaces.IJavascriptCallBackProvider service)
                {
                    var transactionResponse = new TransactionResponse
                    {
                        Id = "1",
                        Status = "cancelled"                        
                    };

                    service.WebViewPage.InvokeJavascript(transactionResponse);

                    // The modal closes only after the cancelled response has been handed to the
                    // web view.
                    await Navigation.PopModalAsync();
                }
            }
        }

        async void Button_Clicked(object sender, EventArgs e)
        {          
        }
    }
}
