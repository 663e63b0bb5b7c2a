/*
 * Code-behind page that builds the shift list's row template in code and shows a button's bound
 * notes text in an alert.
 */
using SELROZO.Anywhere.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CloseDaySessionReport : Common.Pages.BaseContentPage<CloseDaySessionReportViewModel>
    {
        public CloseDaySessionReport()
        {
            InitializeComponent();
            // This must follow InitializeComponent, which creates the XAML-named ShiftList and
            // LoadingIndicator.
            ShiftList.ItemTemplate = new DataTemplate(CreateShiftCell);
            LoadingIndicator.BusyContentTemplate = CreateBusyTemplate();
        }

        private void ShowNotes(object sender, EventArgs e)
        {
            var button = (Button)sender;
            // A binding context that is not a string yields null notes instead of throwing.
            string notes = button.BindingContext as string;

            DisplayAlert(string.Empty, notes, "Dismiss");
        }

    }
}
