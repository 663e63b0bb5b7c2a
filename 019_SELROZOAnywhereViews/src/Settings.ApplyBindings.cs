/*
 * Builds the settings page controls in code and ties each to a SettingsViewModel property through
 * a binding path taken from nameof, so renaming a property breaks the build instead of leaving a
 * stale path. The paths are relative and resolve against the binding context each control inherits
 * once it is placed under the page's named containers. Most controls end up in UserSettingsStack
 * in the order of the final Add calls, the auto-print list goes into AutoPrint, and the device
 * popup wraps PopUpListDialogClose. Several view-model flags drive the visibility of more than one
 * control, so a single toggle shows or hides a whole group.
 */
using SELROZO.Anywhere.ViewModels;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views
{
    public partial class Settings
    {
        /// <summary>
        /// Reads the page's named elements and its resource dictionary, so it has to run after
        /// those are assigned; otherwise the first use of PopUpListDialogClose throws.
        /// </summary>
        void ApplyBindings()
        {
            // Card reader device popup
            var devicePopup = new ContentView();
            // TwoWay means a change to the popup's visibility is written back to DevicePopupOpen
            // as well as read from it.
            devicePopup.SetBinding(VisualElement.IsVisibleProperty, nameof(SettingsViewModel.DevicePopupOpen), BindingMode.TwoWay);

            var closeDevicePopupTap = new TapGestureRecognizer();
            closeDevicePopupTap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(SettingsViewModel.DeviceOpenCommand));
            // The tap is attached to the existing close element, which is then placed in the
            // popup's stack below; tapping it runs DeviceOpenCommand.
            PopUpListDialogClose.GestureRecognizers.Add(closeDevicePopupTap);

            var scanningIndicator = new ActivityIndicator();
            scanningIndicator.SetBinding(ActivityIndicator.IsRunningProperty, nameof(SettingsViewModel.ScanningDevices), BindingMode.TwoWay);

            var deviceList = new CollectionView { SelectionMode = SelectionMode.Single, AutomationId = "DevicesList" };
            deviceList.SetBinding(ItemsView.ItemsSourceProperty, nameof(SettingsViewModel.Devices), BindingMode.TwoWay);
            // Single selection with a TwoWay binding keeps SelectedDevice at no more than one
            // device, and the user's pick reaches the view model only through that property.
            deviceList.SetBinding(SelectableItemsView.SelectedItemProperty, nameof(SettingsViewModel.SelectedDevice), BindingMode.TwoWay);

            var scanButton = new Button { Text = "Scan" };
            scanButton.SetBinding(Button.CommandProperty, nameof(SettingsViewModel.ScanCommand));

            var connectButton = new Button { Text = "Connect" };
            connectButton.SetBinding(Button.CommandProperty, nameof(SettingsViewModel.ConnectCommand));

            devicePopup.Content = new StackLayout
            {
                Children = { PopUpListDialogClose, scanningIndicator, deviceList, scanButton, connectButton }
            };

            // Page
            SettingsPage.SetBinding(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, nameof(SettingsViewModel.HasSafeArea), BindingMode.TwoWay);

            var demoModeLabel = new Label { Text = "Demo Mode" };
            demoModeLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(SettingsViewModel.ShowDemoMode));

            var firstTimeLabel = new Label();
            firstTimeLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(SettingsViewModel.FirstTime), BindingMode.TwoWay);

            // Side menu
            var menuList = new CollectionView { AutomationId = "EnabledMenuItems", ItemTemplate = new DataTemplate(new MenuItemTemplateLoader().LoadDataTemplate) };
            // Every row of the menu list is built by the LoadDataTemplate method of the one
            // MenuItemTemplateLoader created above.
            menuList.SetBinding(ItemsView.ItemsSourceProperty, nameof(SettingsViewModel.MenuOptions), BindingMode.TwoWay);

            // Default home
            var defaultHomeSwitch = new Switch();
            // ShowDefaultHome also drives the preferred-home list's visibility below: turning the
            // switch on writes true through the TwoWay binding and the list appears, and turning
            // it off hides it.
            defaultHomeSwitch.SetBinding(Switch.IsToggledProperty, nameof(SettingsViewModel.ShowDefaultHome), BindingMode.TwoWay);

            // The page dictionary's indexer looks only in this page's resources and throws if the
            // key is missing, unlike FindResource, which falls back to the application resources.
            var preferredHomeList = new CollectionView { SelectionMode = SelectionMode.Single, AutomationId = "PreferredHomePage", ItemTemplate = (DataTemplate)Resources["PreferredHomePageItemTemplate"] };
            preferredHomeList.SetBinding(VisualElement.IsVisibleProperty, nameof(SettingsViewModel.ShowDefaultHome), BindingMode.TwoWay);
            preferredHomeList.SetBinding(ItemsView.ItemsSourceProperty, nameof(SettingsViewModel.PreferredHomeOptions), BindingMode.TwoWay);

            // Default store
            var defaultStoresSwitch = new Switch();
            // ShowDefaultStores also controls storeSection and the store option label and switch
            // further down, so this switch shows or hides all three.
            defaultStoresSwitch.SetBinding(Switch.IsToggledProperty, nameof(SettingsViewModel.ShowDefaultStores), BindingMode.TwoWay);

            var storeSection = new StackLayout();
            storeSection.SetBinding(VisualElement.IsVisibleProperty, nameof(SettingsViewModel.ShowDefaultStores), BindingMode.TwoWay);

            // StoreSearchEntry is a named element reused here and moved into storeSection below;
            // its text flows both ways with StoreSearchText.
            StoreSearchEntry.SetBinding(VisualElement.IsVisibleProperty, nameof(SettingsViewModel.IsStoreSearchTextVisible), BindingMode.TwoWay);
            StoreSearchEntry.SetBinding(RadEntry.TextProperty, nameof(SettingsViewModel.StoreSearchText), BindingMode.TwoWay);

            var clearStoreSearchButton = new Button { Text = "Clear" };
            clearStoreSearchButton.SetBinding(Button.CommandProperty, nameof(SettingsViewModel.ClearStoreSearchCommand));

            var searchStoreButton = new Button { Text = "Search" };
            searchStoreButton.SetBinding(Button.CommandProperty, nameof(SettingsViewModel.SearchStoreCommand));

            var storeList = new CollectionView { SelectionMode = SelectionMode.Single, AutomationId = "DefaultStores", ItemTemplate = CreateDefaultStoreTemplate() };
            storeList.SetBinding(ItemsView.ItemsSourceProperty, nameof(SettingsViewModel.Stores), BindingMode.TwoWay);

            var featuredItemsLabel = new Label();
            featuredItemsLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(SettingsViewModel.DisplayFeaturedItems), BindingMode.TwoWay);

            // The order of these Add calls is the top-to-bottom order inside storeSection.
            storeSection.Children.Add(StoreSearchEntry);
            storeSection.Children.Add(clearStoreSearchButton);
            storeSection.Children.Add(searchStoreButton);
            storeSection.Children.Add(storeList);
            storeSection.Children.Add(featuredItemsLabel);

            // Ticket list
            var ticketListLabel = new Label { Text = "Ticket List" };
            // The label and switch share ShowTicketListOption, so they appear and vanish together,
            // while the switch's own value is EnableTicketList.
            ticketListLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(SettingsViewModel.ShowTicketListOption));

            var ticketListSwitch = new Switch();
            ticketListSwitch.SetBinding(VisualElement.IsVisibleProperty, nameof(SettingsViewModel.ShowTicketListOption));
            ticketListSwitch.SetBinding(Switch.IsToggledProperty, nameof(SettingsViewModel.EnableTicketList), BindingMode.TwoWay);

            var ticketListWarningLabel = new Label();
            // The warning is shown on its own whenever EnableTicketListWarning is true.
            ticketListWarningLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(SettingsViewModel.EnableTicketListWarning), BindingMode.TwoWay);

            // Single action mode
            var singleActionModeSwitch = new Switch();
            singleActionModeSwitch.SetBinding(Switch.IsToggledProperty, nameof(SettingsViewModel.SingleActionModeEnabled), BindingMode.TwoWay);

            // Store options
            var storeOptionsLabel = new Label();
            storeOptionsLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(SettingsViewModel.ShowDefaultStores), BindingMode.TwoWay);

            var storeOptionsSwitch = new Switch();
            storeOptionsSwitch.SetBinding(VisualElement.IsVisibleProperty, nameof(SettingsViewModel.ShowDefaultStores), BindingMode.TwoWay);

            // Shift mode
            var shiftModeSwitch = new Switch { AutomationId = "ShiftModeSwitch" };
            shiftModeSwitch.SetBinding(Switch.IsToggledProperty, nameof(SettingsViewModel.ShiftModeEnabled), BindingMode.TwoWay);

            // Location recording
            var recordLocationSwitch = new Switch { AutomationId = "RecordLocationSwitch" };
            recordLocationSwitch.SetBinding(Switch.IsToggledProperty, nameof(SettingsViewModel.RecordLocationEnabled), BindingMode.TwoWay);

            var recordLocationLabel = new Label();
            // With no mode given, the label only reads RecordLocationEnabled and appears when the
            // switch above turns it on.
            recordLocationLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(SettingsViewModel.RecordLocationEnabled));

            // Sales tag and receipts-to-print options (their row templates: Settings.SalesTagOptionTemplate.cs, Settings.AutoPrintOptionTemplate.cs)
            var salesTagList = new CollectionView { AutomationId = "SalesTagOptions", ItemTemplate = CreateSalesTagOptionTemplate() };
            // Visibility shares RecordLocationEnabled with the location switch, so turning that
            // switch on shows this list as well.
            salesTagList.SetBinding(VisualElement.IsVisibleProperty, nameof(SettingsViewModel.RecordLocationEnabled));
            salesTagList.SetBinding(ItemsView.ItemsSourceProperty, nameof(SettingsViewModel.SalesTagOptions));

            var autoPrintList = new CollectionView { AutomationId = "ReceiptsToAutoPrint", ItemTemplate = CreateAutoPrintOptionTemplate() };
            autoPrintList.SetBinding(VisualElement.IsVisibleProperty, nameof(SettingsViewModel.EnableAutoPrinting));
            autoPrintList.SetBinding(ItemsView.ItemsSourceProperty, nameof(SettingsViewModel.AutoPrintOptions));
            // This list goes into the AutoPrint container, not UserSettingsStack, and is visible
            // only while EnableAutoPrinting is true.
            AutoPrint.Children.Add(autoPrintList);

            // Card readers
            var cardReaderList = new StackLayout { AutomationId = "CardReaderList" };
            // BindableLayout creates one child per item in CardReaderOptions, all at once and with
            // no recycling, so every reader row exists for as long as the layout does.
            cardReaderList.SetBinding(BindableLayout.ItemsSourceProperty, nameof(SettingsViewModel.CardReaderOptions));
            // The lambda runs once per item, and each row gets a new CardReaderTemplate whose root
            // field points back to this page.
            BindableLayout.SetItemTemplate(cardReaderList, new DataTemplate(() => new CardReaderTemplate { root = this }.LoadDataTemplate()));

            // Signature floor: a swiped card payment of this amount or more is signed for
            var signatureFloorEntry = new Entry { AutomationId = "SignatureFloorEntry", Placeholder = "Signature floor", Keyboard = Keyboard.Numeric };
            // The numeric keyboard changes only the on-screen keys; the entry's text is still a
            // string, and each edit is pushed to SignatureFloor through the TwoWay binding.
            signatureFloorEntry.SetBinding(Entry.TextProperty, nameof(SettingsViewModel.SignatureFloor), BindingMode.TwoWay);

            // The order of these Add calls is the order of the children in UserSettingsStack, so
            // devicePopup sits between the card reader list and the signature floor entry.
            UserSettingsStack.Children.Add(cardReaderList);
            UserSettingsStack.Children.Add(devicePopup);
            UserSettingsStack.Children.Add(signatureFloorEntry);
            UserSettingsStack.Children.Add(demoModeLabel);
            UserSettingsStack.Children.Add(firstTimeLabel);
            UserSettingsStack.Children.Add(menuList);
            UserSettingsStack.Children.Add(defaultHomeSwitch);
            UserSettingsStack.Children.Add(preferredHomeList);
            UserSettingsStack.Children.Add(defaultStoresSwitch);
            UserSettingsStack.Children.Add(storeSection);
            UserSettingsStack.Children.Add(ticketListLabel);
            UserSettingsStack.Children.Add(ticketListSwitch);
            UserSettingsStack.Children.Add(ticketListWarningLabel);
            UserSettingsStack.Children.Add(singleActionModeSwitch);
            UserSettingsStack.Children.Add(storeOptionsLabel);
            UserSettingsStack.Children.Add(storeOptionsSwitch);
            UserSettingsStack.Children.Add(shiftModeSwitch);
            UserSettingsStack.Children.Add(recordLocationSwitch);
            UserSettingsStack.Children.Add(recordLocationLabel);
            UserSettingsStack.Children.Add(salesTagList);
        }
    }
}
