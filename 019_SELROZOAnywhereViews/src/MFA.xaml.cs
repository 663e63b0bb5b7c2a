/*
 * Xamarin.Forms page whose XAML layout is paired with MFAViewModel through BaseContentPage.
 */
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
    public partial class MFA : BaseContentPage<MFAViewModel>
    {
        public MFA()
        {
            // Builds the XAML-defined controls, so it must run before they are used.
            InitializeComponent();
        }
    }
}
