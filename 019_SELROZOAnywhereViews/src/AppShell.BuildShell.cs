/*
 * Defines the app's Shell, which loads its compiled XAML layout when constructed and registers the
 * login form page as a named navigation route.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using SELROZO.Anywhere.Core.Views;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.Common;

namespace SELROZO.Anywhere.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppShell : ShellAppBase<AppShellViewModel>
    {
        public AppShell() : base()
        {
            InitializeComponent();
        }

        public override void BuildShell()
        {
            // The route string is the page's class name, so navigation must use that exact name.
            Routing.RegisterRoute(nameof(LoginFormPage), typeof(LoginFormPage));
        }
    }
}
