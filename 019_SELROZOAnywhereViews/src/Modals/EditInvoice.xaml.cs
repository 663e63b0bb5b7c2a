/*
 * Code-behind for a modal page laid out in Modals/EditInvoice.xaml and typed to
 * EditInvoiceViewModel through its generic base page.
 */
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.Modals;

[XamlFilePath("Modals/EditInvoice.xaml")]
public partial class EditInvoice : BaseContentPage<EditInvoiceViewModel>
{
    public EditInvoice()
    {
        // Loads the XAML-declared controls; named elements stay null until this call returns.
        InitializeComponent();
    }
}
