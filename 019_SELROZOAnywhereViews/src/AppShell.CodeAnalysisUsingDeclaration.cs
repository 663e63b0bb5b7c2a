using SELROZO.Anywhere.Core.Views;
using SELROZO.Anywhere.ViewModels;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppShell: ShellAppBase<AppShellViewModel>
    {
 
    }
}
