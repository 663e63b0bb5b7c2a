/*
 * Declares the busy indicator field that InitializeComponent creates, names LoadingIndicator and
 * binds to IsLoading.
 */
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
    public partial class MFA : BaseContentPage<MFAViewModel>
    {
        private RadBusyIndicator LoadingIndicator;
    }
}
