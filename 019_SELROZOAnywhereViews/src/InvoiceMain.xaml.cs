using System.Diagnostics.CodeAnalysis;
using Telerik.XamarinForms.DataControls.ListView;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
    [XamlFilePath("InvoiceMain.xaml")]
    public partial class InvoiceMain : BaseContentPage<InvoiceMainViewModel>
    {
        public InvoiceMain()
        {
            InitializeComponent();
            if (Device.RuntimePlatform == Device.iOS)
            {
                searchBar.Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeSentence);
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }

    }
}
