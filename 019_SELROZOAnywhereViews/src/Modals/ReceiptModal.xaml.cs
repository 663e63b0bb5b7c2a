/*
 * Code-behind for a receipt modal offering email or text delivery. Its handlers ask the
 * ReceiptViewModel to show or hide a contact popup, and completing an entry runs the email receipt
 * command. Each handler does nothing unless the binding context is a ReceiptViewModel.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.Modals
{
    public partial class ReceiptModal : BaseContentPage<ReceiptViewModel>
    {
        public ReceiptModal()
        {
            InitializeComponent();
            // Builds the busy indicator's content from LoadDataTemplate.
            this.LoadingIndicator.BusyContentTemplate = new ControlTemplate(this.LoadDataTemplate);

            // Both entries share one handler, so completing either runs the email receipt command.
            EmailAddressEntry.Completed += OnCompletedEntry;
            PhoneNumberEntry.Completed += OnCompletedEntry;
        }

        private async void OnCompletedEntry(object sender, EventArgs e)
        {
            if (BindingContext is ReceiptViewModel vm)
            {
                if (vm.EmailReceiptCommand.CanExecute(null))
                {
                    // Hiding the popup before awaiting closes it at once rather than after the
                    // command finishes.
                    AnimatePopup.IsVisible = false;
                    await vm.EmailReceiptCommand.ExecuteAsync();
                }
            }
        }
        #region Code to Show/Hide Popup

        private void ShowEmailPopup(object sender, EventArgs e)
        {
            if (BindingContext is ReceiptViewModel vm)
            {
                vm.ShowEmailPopup();
                // Focus moves to the entry after the view model shows the email popup.
                EmailAddressEntry.Focus();
            }
        }

        private void ShowTextPopup(object sender, EventArgs e)
        {
            if (BindingContext is ReceiptViewModel vm)
            {
                vm.ShowTextPopup();
                PhoneNumberEntry.Focus();
            }
        }

        private void OnCancelClicked(object sender, EventArgs e)
        {
            if (BindingContext is ReceiptViewModel vm)
            {
                vm.HideContactPopup();
            }
        }

        #endregion
    }
}
