/*
 * Wires a list and a next button to the context they inherit. The list shows Identifiers and
 * shares its choice through SelectedIdentifier. Each row's text is bound to the item's Name.
 */
using CALNOREN.Card.Reader.Core.Models;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.ViewModels.Models.Checkout;
using Telerik.XamarinForms.DataControls;
using Telerik.XamarinForms.DataControls.ListView;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views
{
    public partial class ProcessCheckout : BaseContentPage<ProcessCheckoutViewModel>
    {
        /// <summary>
        /// Sets only bindings and the row template. The caller must place both controls under a
        /// context exposing Identifiers, SelectedIdentifier and NextCommand.
        /// </summary>
        private static void BindApplicationSelection(RadListView identifierList, Button nextButton)
        {
            identifierList.SetBinding(RadListView.ItemsSourceProperty, nameof(ApplicationHandler.Identifiers));
            identifierList.SetBinding(RadListView.SelectedItemProperty, nameof(ApplicationHandler.SelectedIdentifier));
            // Each row gets a fresh text cell built when the list needs it.
            identifierList.ItemTemplate = new DataTemplate(() =>
            {
                var cell = new ListViewTextCell();
                cell.SetBinding(TextCell.TextProperty, nameof(ApplicationIdentifier.Name));
                return cell;
            });
            nextButton.SetBinding(Button.CommandProperty, nameof(ApplicationHandler.NextCommand));
        }
    }
}
