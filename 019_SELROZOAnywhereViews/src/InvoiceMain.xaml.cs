/*
 * Page for InvoiceMainViewModel that loads its XAML, then gives the student list and loading
 * indicator their templates from helper methods, and on iOS only sets the search bar keyboard to
 * capitalize sentences.
 */
using System.Diagnostics.CodeAnalysis;
using Telerik.XamarinForms.DataControls.ListView;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
    public partial class InvoiceMain : BaseContentPage<InvoiceMainViewModel>
    {
        public InvoiceMain()
        {
            // Must run first, because it creates the named XAML elements that the following lines
            // use.
            InitializeComponent();
            StudentList.ItemTemplate = LoadDataTemplate();
            LoadingIndicator.BusyContentTemplate = CreateBusyContentTemplate();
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
