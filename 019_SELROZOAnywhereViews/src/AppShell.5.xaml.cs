using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.Core.Views;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppShell : ShellAppBase<AppShellViewModel>
    {
    }
}
