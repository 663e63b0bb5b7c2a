/*
 * Code-behind for a modal page bound to IdpViewModel that builds its compiled XAML layout and sets
 * the base page's custom back-button action to do nothing.
 */
using ZXing.Client.Result;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Telerik.XamarinForms.Primitives;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.Modals
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IdpModal : BaseContentPage<IdpViewModel>
    {
        public IdpModal()
        {
            InitializeComponent();
            // The empty body makes any call to this action a no-op.
            CustomBackButtonAction = () =>
            {
                // Just disabling it for sure, normally this is not visible
            };
        }
    }
}
