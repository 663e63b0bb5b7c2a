/*
 * Code-behind page typed by EditMealPaymentViewModel through BaseContentPage, with its XAML
 * compiled at build time.
 */
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.Modals
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditMealPayment : BaseContentPage<EditMealPaymentViewModel>
    {
        public EditMealPayment()
        {
            // Builds the controls declared in the XAML.
            InitializeComponent();
        }
    }
}
