// The InvoiceTemplate loader EditInvoice.2's code-built InitializeComponent creates; its body is EditInvoice.3's
// CreateStudentInvoiceTemplate.
namespace SELROZO.Anywhere.Views.Modals
{
    public partial class EditInvoice
    {
        private sealed class InvoiceTemplate
        {
            internal EditInvoice root;

            internal object LoadDataTemplate() => root.CreateStudentInvoiceTemplate().CreateContent();
        }
    }
}
