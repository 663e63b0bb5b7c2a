/*
 * Handles taps on the checkout order-lines grid. The kit walk only runs for a tapped line with no
 * serial number, no scheduler bookings and exactly one manufacturer. It walks the visible rows
 * from the tapped one onward and matches them in order against the model's kits that share the
 * line's parent kit name. For each match it opens that row's manufacturer popup and then awaits
 * the dialog service's manufacturer selection. Pending grid edits are committed at the end in
 * every case.
 */
using System.Linq;
using SELROZO.Anywhere.Common.Interfaces.UI;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.Service.Common;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.ViewModels.Models.Checkout;
using Telerik.XamarinForms.DataGrid;
using Telerik.XamarinForms.DataGrid.Commands;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
    [XamlFilePath("ProcessCheckout.xaml")]
    public partial class ProcessCheckout : BaseContentPage<ProcessCheckoutViewModel>
    {
        private bool _tappedCheck = false;

        private async void orderLine_Tapped(object sender, GridTappedEventArgs e)
        {
            if (e.Item != null)
            {
                var item = (CheckoutLineItem) e.Item;
                if (string.IsNullOrEmpty(item.SerialNumber) && item.CheckInSchedulerBookings.Count <= 0 && item.Manufacturers.Count == 1)
                {
                    // Rows are matched by CheckoutLineId against the tapped item's GUID.
                    var currentLineItemIndex  = orderLines.VisibleItems.ToList().FindIndex(i => i.CheckoutLineId == item.GUID);
                    var currentParentLineItem = item.GetUuMaterialKitName();
                    var bookingUuMaterialKits = Model.Kits.Where(k => k.ParentLineItem == currentParentLineItem).ToList();
                    var bookingSubKitIndex    = 0;
                    // The loop stops at the end of the visible rows or once every kit has been
                    // matched. Only the next kit in order is compared. For example, kits [A,B]
                    // with rows [A,X,B] match A, skip X, match B, and then break.
                    for (int i = currentLineItemIndex; i < orderLines.VisibleItems.ToList().Count && bookingSubKitIndex < bookingUuMaterialKits.Count; i++)
                    {
                        if(orderLines.VisibleItems.ToList()[i].UUMaterial.ToString() == bookingUuMaterialKits[bookingSubKitIndex].UUMaterial)
                        {
                            // The Manufacturer column's cell content is cast to
                            // BaseImageEntryContainer, so that column must host one.
                            var itemContainer = (BaseImageEntryContainer) orderLines.GetCellForItem(orderLines.VisibleItems.ToList()[i], "Manufacturer", true).Content;
                            // Rows are handled one at a time: the popup opens and the selection
                            // dialog is awaited before the loop moves on.
                            await itemContainer.OpenManufacturerListPopupAsync();
                            await ((ProcessCheckoutViewModel)BindingContext).ProcessCheckoutDialogService.SelectManufacturersAsync(orderLines.VisibleItems.ToList()[i]);

                            bookingSubKitIndex++;
                        }

                        if (bookingSubKitIndex == bookingUuMaterialKits.Count())
                        {
                            break;
                        }
                    } 
                }
            }                
            
            // This runs whether or not anything qualified above, including when the tap hit no
            // item.
            await GridHelpers.CommitEditorsAsync(this.checkoutLinesGrid, false);
        }
    }
}
