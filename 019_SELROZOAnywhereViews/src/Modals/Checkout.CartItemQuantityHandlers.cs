/*
 * Keeps cart quantities at whole numbers of at least 1. Typed text updates the cart item selected
 * in the ticket list, and invalid text is reset to "1" both while it changes and when the quantity
 * editor loses focus.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.Views.Helpers;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.Modals
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Checkout
    {
        public Checkout()
        {
            InitializeComponent();
        }

        private void Handle_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (sender == null)
                return;

            var numericInput = (RadEntry)sender;

            var success = int.TryParse(e.NewTextValue, out var qty);
            if (!success || qty < 1)
            {
                // Empty, non-numeric or below-one text such as "0" or "-3" is replaced with "1",
                // and the cart item is left unchanged in this pass.
                numericInput.Text = "1";
                return;
            }

            var items = ((CheckoutViewModel)BindingContext).CartItems;
            if (items != null)
            {
                // The item is matched by reference to the list's current selection, so nothing is
                // updated when no item is selected.
                var cartItem = items.FirstOrDefault(x => x == (CartItemViewModel)this.TicketListView.SelectedItem);
                if (cartItem != null)
                {
                    cartItem.Quantity = (int)qty;
                }
            }    
        }

        private void Handle_Unfocused(object sender, FocusEventArgs e)
        {
            // Only the quantity editor is checked here, and invalid text is reset without touching
            // any cart item.
            if (sender == this.CartItemEditQuantity)
            {
                var numericInput = (RadEntry)sender;
                var success = int.TryParse(numericInput.Text, out var qty);
                if (!success || qty < 1)
                {
                    numericInput.Text = "1";
                }
            }
        }
    }
}
