using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SELROZO.Anywhere.Core.Views;
using SELROZO.Anywhere.ViewModels;

namespace SELROZO.Anywhere.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [SuppressMessage("ReSharper", "RedundantNameQualifier")]
    public partial class AppShell : ShellAppBase<AppShellViewModel>
    {
    }
}
