/*
 * Clears the list's selection after each tap so the tapped line item does not stay selected.
 */
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
    public partial class StudentInvoices : BaseContentPage<StudentInvoicesViewModel>
    {
        private void LineItemList_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            this.LineItemList.SelectedItem = null;
        }
    }
}
