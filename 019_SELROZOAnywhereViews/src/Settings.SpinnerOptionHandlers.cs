/*
 * Wires the Settings page's option controls to its view model. The constructor builds the XAML
 * controls, resolves the view model through UnityDependencyService and subscribes the spinner
 * handlers. The printer and auto-print handlers write selections into the view model and then call
 * OnPropertyChanged. Its override copies the bypass, guardian, student-receipt and auto-print
 * states into the view model on every page property change.
 */
using System;
using System.Linq;
using SELROZO.Anywhere.Common.Pages;
using CALNOREN.Card.Reader.Core;
using CALNOREN.Card.Reader.Core.Interfaces;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.BLE;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Models.Constants;
using SELROZO.Anywhere.Models.Interfaces;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.ViewModels.Collections;
using Telerik.XamarinForms.DataControls.DataForm.Editors;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Settings : BaseContentPage<SettingsViewModel>
    {
        public Settings()
        {
            InitializeComponent();

            // Set after InitializeComponent because assigning BindingContext raises
            // OnPropertyChanged, and the override then reads option controls that must already
            // exist.
            BindingContext = UnityDependencyService.Resolve<SettingsViewModel>();

            spnSalesTag.SelectionChanged += SpnSalesTag_SelectionChanged;
            spnAutoPrint.SelectionChanged += SpnAutoPrint_SelectionChanged;

            spnAutoPrint.SelectedIndexChanged += SpnAutoPrint_SelectedIndexChanged;
            spnPrinterType.SelectedIndexChanged += SpnPrinterType_SelectedIndexChanged;
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            // Property changes raised while no view model is set skip the copy and only notify.
            if (BindingContext == null)
            {
                base.OnPropertyChanged(propertyName);
                return;
            }

            BindingContext.BypassStudentClasses = _bypassClassesOption.IsOptionSelected;
            BindingContext.CaptureGuardian = _captureGuardianOption.IsOptionSelected;
            BindingContext.EnableStudentReceipt = _enableStudentReceiptOption.IsOptionSelected;

            BindingContext.AutoPrintOptions = spnAutoPrint.Option;



            base.OnPropertyChanged(propertyName);
        }

        private void SpnAutoPrint_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 3 turns auto printing off, and indexes 0 to 2 also copy Option.
            // OnPropertyChanged() then copies Option again for every index, including 3.
            BindingContext.EnableAutoPrinting = (spnAutoPrint.SelectedIndex != 3);
            if (spnAutoPrint.SelectedIndex < 3)
                BindingContext.AutoPrintOptions = spnAutoPrint.Option;

            OnPropertyChanged();
        }

        private void SpnPrinterType_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindingContext.PrinterType = (string)spnPrinterType.SelectedItem;

            // Case-insensitive substring test: a printer type containing Constants.BLUETOOTH
            // forces EnableReceipt on, otherwise EnableReceipt mirrors the student-receipt option.
            // SelectedItem must be a non-null string, because the cast and ToLower have no null
            // check.
            if (BindingContext.PrinterType.ToLower().Contains(Constants.BLUETOOTH.ToLower()))
            {
                BindingContext.EnableReceipt = true;
            }
            else
                BindingContext.EnableReceipt = _enableStudentReceiptOption.IsOptionSelected;

            OnPropertyChanged();
        }

        private void SpnAutoPrint_SelectionChanged(object sender, OptionSelectionEventArgs e)
        {
            // Same update as SpnAutoPrint_SelectedIndexChanged, driven by the selection event.
            BindingContext.EnableAutoPrinting = (spnAutoPrint.SelectedIndex != 3);
            if (spnAutoPrint.SelectedIndex < 3)
                BindingContext.AutoPrintOptions = spnAutoPrint.Option;

            OnPropertyChanged();
        }

        private void SpnSalesTag_SelectionChanged(object sender, OptionSelectionEventArgs e)
        {
            // A null selection clears the displayed value.
            salesTagValue.Text = spnSalesTag.SelectedItem?.ToString();
        }


        private void SalesTag_Tapped(object sender, EventArgs e)
        {
            spnSalesTag.IsOpen = !spnSalesTag.IsOpen;
        }

        private void AutoPrint_Tapped(object sender, EventArgs e)
        {
            spnAutoPrint.IsOpen = !spnAutoPrint.IsOpen;
        }


        private async void AboutTapped(object sender, EventArgs eventArgs)
        {
            await Navigate(new About(BindingContext.AppSession)).ConfigureAwait(false);
        }
    }
}
