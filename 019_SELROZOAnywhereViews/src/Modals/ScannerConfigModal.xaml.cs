/*
 * Code-behind for a modal page, tied to ScannerConfigViewModel through its generic base page.
 */
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;

namespace SELROZO.Anywhere.Views.Modals
{
    public partial class ScannerConfigModal : BaseContentPage<ScannerConfigViewModel>
    {
        public ScannerConfigModal()
        {
            // Builds the controls declared in the paired XAML file before the page is shown.
            InitializeComponent();
        }
    }
}
