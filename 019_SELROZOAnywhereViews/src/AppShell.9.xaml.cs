using Xamarin.Forms.Xaml;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.Core.Views;

namespace SELROZO.Anywhere.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppShell : ShellAppBase<AppShellViewModel>
    {
    }
}
