// The InvoiceTemplate loader EditInvoice.InitializeComponent.cs's code-built InitializeComponent creates; its body is EditInvoice.StudentInvoiceTemplate.cs's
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
