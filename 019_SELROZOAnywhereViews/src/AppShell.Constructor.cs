/*
 * Builds the app's Xamarin.Forms shell page from its compiled XAML, on a shell base class typed to
 * AppShellViewModel.
 */
using SELROZO.Anywhere.Service.Common;
using SELROZO.Anywhere.Service.Common.Services;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppShell : Core.Views.ShellAppBase<AppShellViewModel>
    {
        #region constructors

        public AppShell()
        {
            // Loads the XAML markup for this partial class, so elements declared there exist only
            // after this call.
            InitializeComponent();
        }

        #endregion
    }
}
