/*
 * Xamarin.Forms page typed to OtaUpdateViewModel, with its XAML layout compiled at build time.
 */
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.Views.Effects;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OtaUpdate : BaseContentPage<OtaUpdateViewModel>
    {
        public OtaUpdate()
        {
            // Creates the XAML-declared elements, which stay null until this runs.
            InitializeComponent();
        }
    }
}
