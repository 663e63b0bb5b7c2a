/*
 * Supplies the row template for EditInvoice's invoice list. InvoiceTemplate.LoadDataTemplate calls
 * it and immediately creates content. Each row is a new StudentInvoiceContentView with its ticket
 * button hidden and its button text preset.
 */
using Xamarin.Forms;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.Views.ContentViews;

namespace SELROZO.Anywhere.Views.Modals
{
    public partial class EditInvoice : BaseContentPage<EditInvoiceViewModel>
    {
        private DataTemplate CreateStudentInvoiceTemplate()
        {
            // Each call returns a fresh template, and each CreateContent builds a separate view.
            return new DataTemplate(() =>
            {
                var studentInvoiceView = new StudentInvoiceContentView();
                studentInvoiceView.SetValue(StudentInvoiceContentView.TicketButtonTextProperty, "Update Invoice Ticket");
                studentInvoiceView.SetValue(StudentInvoiceContentView.ShowTicketButtonProperty, false);
                studentInvoiceView.AutomationId = "StudentInvoiceContentView";
                return studentInvoiceView;
            });
        }
    }
}
