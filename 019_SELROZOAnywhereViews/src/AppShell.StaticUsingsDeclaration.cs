using SELROZO.Anywhere.Core.Views;
using SELROZO.Anywhere.ViewModels;
using static Xamarin.Forms.MenuItem;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static Xamarin.Essentials.Permissions;

namespace SELROZO.Anywhere.Views {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppShell : ShellAppBase<AppShellViewModel> {
        
    }
}
