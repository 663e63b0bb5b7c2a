/*
 * Code-behind for a settings page that sends the back button to the view model's close command,
 * shows or hides a location popup when messenger messages arrive, and passes checkbox,
 * autocomplete and picker changes to the view model. The popup subscription is made in the
 * constructor, dropped when the page disappears and made again when it reappears.
 */
using System;
using TinyMessenger;
using Xamarin.CommunityToolkit.Effects;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Input.AutoComplete;
using Telerik.XamarinForms.Primitives;
using Telerik.XamarinForms.Primitives.CheckBox;
using SELROZO.Anywhere.Common.Messages;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Models.Interfaces;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.Views.Behaviors;

namespace SELROZO.Anywhere.Views
{
	public partial class Settings: BaseContentPage<SettingsViewModel>
	{
		private readonly ITinyMessengerHub _messenger;
		/// <summary>
		/// Null means no active subscription, which stops OnAppearing from subscribing a second
		/// time.
		/// </summary>
		private TinyMessageSubscriptionToken _locationPopupToken;
		private readonly IAppSession _appSession;
		public Settings ()
		{
			InitializeComponent();
			ApplyBindings();

			CustomBackButtonAction = async () =>
            {
                if (BindingContext is SettingsViewModel viewModel)
                {
                    if (viewModel.CloseCommand.CanExecute(null))
                        await viewModel.CloseCommand.ExecuteAsync();
                }
            };
			// TryResolve leaves the messenger null if it can't be resolved, so every use of it
			// goes through null-conditional calls.
			TinyIoC.TinyIoCContainer.Current.TryResolve(out _messenger);
			_locationPopupToken = _messenger?.Subscribe<LocationPopupMessage>(ShowLocationPopup);
			_appSession = TinyIoC.TinyIoCContainer.Current.Resolve<IAppSession>();
			// The popup starts visible only when location recording is on and no POS location has
			// been chosen yet.
			AnimatePopup.IsVisible = _appSession.UserSettings.RecordLocationEnabled && _appSession.UserSettings.POSLocation == null;
        }

		protected override void OnAppearing()
		{
			base.OnAppearing();
			if (_locationPopupToken == null)
				_locationPopupToken = _messenger?.Subscribe<LocationPopupMessage>(ShowLocationPopup);
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			if (_locationPopupToken != null)
			{
				_messenger?.Unsubscribe<LocationPopupMessage>(_locationPopupToken);
				_locationPopupToken = null;
			}
		}

		public void RadCheckBox_OnIsCheckedChanged(object sender, IsCheckedChangedEventArgs e)
		{
			// StyleId names the setting to save, and senders without one are ignored.
			var styleId = (sender as RadCheckBox)?.StyleId;
			
			if (styleId != null)
				ViewModel.SaveSettingsItem(styleId);
		}

		private void ShowLocationPopup(LocationPopupMessage LocationSettingsChange)
        {
			AnimatePopup.IsVisible = LocationSettingsChange.OpenPopup;
			// With no stored POS location, the autocomplete text is cleared whatever the message
			// asks for.
			if (_appSession.UserSettings.POSLocation == null)
			{
				locationPicker.Text = string.Empty;
			}
		}
        private void OnSuggestionItemSelected(object sender, SuggestionItemSelectedEventArgs e)
        {
			locationPicker.Unfocus();
            // A selected item that isn't a School sets SelectedPOSLocation to null.
            if (BindingContext is SettingsViewModel viewModel)
                viewModel.SelectedPOSLocation = e.DataItem as School;
        }

        void Handle_PickerStarsSelectedIndexChanged(object sender, System.EventArgs e)
        {
            var Number = (sender as Picker)?.SelectedIndex;
            // Only index 0 hides AutoPrint, while any other index, including -1 for no selection
            // or a null sender, shows it.
            AutoPrint.IsVisible = !(Number == 0);
			ViewModel.GetBluetoothPermission();
        }
    }
}
