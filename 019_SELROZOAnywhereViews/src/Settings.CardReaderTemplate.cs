/*
 * Builds, in code, the view for one card-reader entry of the Settings page. The view is a tappable
 * row with a checkbox and a name, followed by three sections (Bluetooth, Quest and network
 * fields). Each section is shown or hidden by a flag on the inherited binding context. Most
 * bindings resolve against that context. The Quest entries and the API-key width triggers go
 * through the element named SettingsPage to the page's view model, and the Configure button binds
 * to the nearest ancestor Page. ByIdiom and ByPlatform pick sizes when each view is built.
 */
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.Views.Behaviors;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views
{
    public partial class Settings : BaseContentPage<SettingsViewModel>
    {
        private sealed partial class CardReaderTemplate
        {
            /// <summary>
            /// Owning page. LoadDataTemplate reads it on its first line, for the SettingsPage
            /// lookup and for the checkbox handler, so it must be assigned before any view is built
            /// or the call throws NullReferenceException.
            /// </summary>
            internal Settings root;

            internal object LoadDataTemplate()
            {
                // Looked up once per build and used as the explicit Source of the page-level
                // bindings below, so those read the page's BindingContext and not the row's
                // context.
                var settingsPage = root.FindByName<Element>("SettingsPage");

                // Padding traced: a phone gets (0,0,10,5) on any platform, a tablet gets
                // (0,0,10,0) on iOS and Android alike, and any other idiom gets
                // default(Thickness), which is zero on all sides.
                var cardReaderRow = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Padding = ByIdiom(
                        new Thickness(0, 0, 10, 5),
                        ByPlatform(new Thickness(0, 0, 10, 0), new Thickness(0, 0, 10, 0))),
                    Margin = new Thickness(5)
                };
                // Aligns the row to the start of the cross axis only when the parent is a
                // FlexLayout; other layouts ignore this attached property.
                FlexLayout.SetAlignSelf(cardReaderRow, FlexAlignSelf.Start);

                // Tapping anywhere on the row, not just the checkbox, runs the context's
                // ItemTappedCommand.
                var tapGesture = new TapGestureRecognizer();
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, "ItemTappedCommand");
                cardReaderRow.GestureRecognizers.Add(tapGesture);

                var cardReaderCheckBox = new RadCheckBox
                {
                    StyleId = "CardReaderOptions",
                    VerticalOptions = LayoutOptions.Center,
                    AutomationId = "CardReaderCheckbox"
                };
                cardReaderCheckBox.SetDynamicResource(VisualElement.StyleProperty, "CheckBoxStyle");
                // The page's handler is attached here, and the two-way binding keeps IsChecked and
                // the context's IsSelected in step.
                cardReaderCheckBox.IsCheckedChanged += root.RadCheckBox_OnIsCheckedChanged;
                cardReaderCheckBox.SetBinding(RadCheckBox.IsCheckedProperty, "IsSelected", BindingMode.TwoWay);
                cardReaderRow.Children.Add(cardReaderCheckBox);

                // FontSize is 14 on phones and 16 on tablets; on other idioms ByIdiom returns 0.
                var cardReaderNameLabel = new Label
                {
                    VerticalTextAlignment = TextAlignment.Center,
                    TextColor = Color.Black,
                    FontAttributes = FontAttributes.Bold,
                    FontSize = ByIdiom(14d, 16d),
                    AutomationId = "CardReaderName"
                };
                cardReaderNameLabel.SetBinding(Label.TextProperty, "Name");
                cardReaderNameLabel.SetDynamicResource(Label.FontFamilyProperty, "MediumFont");
                cardReaderRow.Children.Add(cardReaderNameLabel);

                // Bottom margin traced: phone iOS 40, phone Android 65, tablet iOS 70, tablet
                // Android 100. Any other idiom or platform gets zero margin.
                var bluetoothFields = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    Margin = ByIdiom(
                        ByPlatform(new Thickness(5, 5, 5, 40), new Thickness(5, 5, 5, 65)),
                        ByPlatform(new Thickness(5, 5, 5, 70), new Thickness(5, 5, 5, 100)))
                };
                // StackLayout leaves invisible children out of layout, so a hidden section takes
                // no space.
                bluetoothFields.SetBinding(VisualElement.IsVisibleProperty, "ShouldShowBluetoothFields");

                var bluetoothNameLabel = new Label { AutomationId = "BluetoothName" };
                // A null BluetoothName is shown as the fallback text Audio Jack.
                bluetoothNameLabel.SetBinding(Label.TextProperty, new Binding("BluetoothName", BindingMode.TwoWay) { TargetNullValue = "Audio Jack" });
                bluetoothNameLabel.SetDynamicResource(Label.FontFamilyProperty, "MediumFont");
                bluetoothFields.Children.Add(bluetoothNameLabel);

                var configureButton = new Button { Text = "Configure", AutomationId = "ConfigureButton" };
                // Binds to the view model of the nearest ancestor Page and not to the row's
                // context, so every row's Configure button runs the same DeviceOpenCommand, with
                // no command parameter set.
                configureButton.SetBinding(Button.CommandProperty, new Binding(
                    "BindingContext.DeviceOpenCommand",
                    source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(Page))));
                bluetoothFields.Children.Add(configureButton);

                // Bottom margin traced: phone iOS 14, phone Android 160, tablet iOS 19. Tablet
                // Android uses 5 on all sides.
                var questFields = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    Margin = ByIdiom(
                        ByPlatform(new Thickness(5, 5, 5, 14), new Thickness(5, 5, 5, 160)),
                        ByPlatform(new Thickness(5, 5, 5, 19), new Thickness(5)))
                };
                questFields.SetBinding(VisualElement.IsVisibleProperty, "ShouldShowFieldsQuest");

                var terminalIdLabel = new Label
                {
                    Text = "TerminalID:",
                    TextColor = Color.Black,
                    FontAttributes = FontAttributes.Bold,
                    AutomationId = "QuestTerminalIDLabel"
                };
                terminalIdLabel.SetDynamicResource(Label.FontFamilyProperty, "MediumFont");
                questFields.Children.Add(terminalIdLabel);

                var terminalIdEntry = new RadEntry
                {
                    WidthRequest = ByIdiom(150d, 300d),
                    AutomationId = "QuestTerminalIDField"
                };
                // With the page as Source, every row that shows Quest fields edits the same
                // page-level QuestTerminalId. The FontSize of 16 is a local value and overrides
                // EntryStyle.
                terminalIdEntry.SetBinding(RadEntry.TextProperty, new Binding("BindingContext.QuestTerminalId", source: settingsPage));
                terminalIdEntry.SetDynamicResource(VisualElement.StyleProperty, "EntryStyle");
                terminalIdEntry.SetValue(RadEntry.FontSizeProperty, 16d);
                questFields.Children.Add(terminalIdEntry);

                var apiKeyLabel = new Label
                {
                    Text = "API Key:",
                    TextColor = Color.Black,
                    FontAttributes = FontAttributes.Bold,
                    AutomationId = "QuestAPIKeyLabel"
                };
                apiKeyLabel.SetDynamicResource(Label.FontFamilyProperty, "MediumFont");
                questFields.Children.Add(apiKeyLabel);

                var apiKeyEntry = new RadEntry { AutomationId = "QuestAPIKeyField" };
                apiKeyEntry.SetBinding(RadEntry.TextProperty, new Binding("BindingContext.QuestTerminalApiKey", source: settingsPage));
                apiKeyEntry.SetValue(RadEntry.VerticalTextAlignmentProperty, TextAlignment.Start);
                apiKeyEntry.SetDynamicResource(VisualElement.StyleProperty, "EntryStyle");
                apiKeyEntry.SetValue(RadEntry.FontSizeProperty, 16d);

                // Width follows CurrentDeviceOrientation: Landscape gives 500 on phone and 580 on
                // tablet, Portrait gives 150 and 300. For any other value neither trigger applies
                // and WidthRequest stays unset.
                var landscapeTrigger = new DataTrigger(typeof(RadEntry))
                {
                    Binding = new Binding("BindingContext.CurrentDeviceOrientation", source: settingsPage),
                    Value = "Landscape"
                };
                landscapeTrigger.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = ByIdiom(500d, 580d) });
                apiKeyEntry.Triggers.Add(landscapeTrigger);

                var portraitTrigger = new DataTrigger(typeof(RadEntry))
                {
                    Binding = new Binding("BindingContext.CurrentDeviceOrientation", source: settingsPage),
                    Value = "Portrait"
                };
                portraitTrigger.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = ByIdiom(150d, 300d) });
                apiKeyEntry.Triggers.Add(portraitTrigger);
                questFields.Children.Add(apiKeyEntry);

                // Bottom margin traced: phone iOS 140, phone Android 160, tablet iOS 190. Tablet
                // Android uses 5 on all sides.
                var networkFields = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    Margin = ByIdiom(
                        ByPlatform(new Thickness(5, 5, 5, 140), new Thickness(5, 5, 5, 160)),
                        ByPlatform(new Thickness(5, 5, 5, 190), new Thickness(5)))
                };
                networkFields.SetBinding(VisualElement.IsVisibleProperty, "ShouldShowFields");

                var addressLabel = new Label
                {
                    Text = "Address:",
                    TextColor = Color.Black,
                    FontAttributes = FontAttributes.Bold,
                    AutomationId = "PAXEMVAddressLabel"
                };
                addressLabel.SetDynamicResource(Label.FontFamilyProperty, "MediumFont");
                networkFields.Children.Add(addressLabel);

                var addressEntry = new RadEntry { AutomationId = "PAXEMVAddressField" };
                // Address and Port bind to the row's own context, unlike the Quest entries, so
                // each row keeps its own values.
                addressEntry.SetBinding(RadEntry.TextProperty, "Address");
                addressEntry.SetDynamicResource(VisualElement.StyleProperty, "EntryStyle");
                networkFields.Children.Add(addressEntry);

                var portLabel = new Label
                {
                    Text = "Port:",
                    TextColor = Color.Black,
                    FontAttributes = FontAttributes.Bold,
                    AutomationId = "PAXEMVPortLabel"
                };
                portLabel.SetDynamicResource(Label.FontFamilyProperty, "MediumFont");
                networkFields.Children.Add(portLabel);

                var portEntry = new RadEntry { AutomationId = "PAXEMVPortField" };
                portEntry.SetBinding(RadEntry.TextProperty, "Port");
                portEntry.SetValue(RadEntry.KeyboardProperty, Keyboard.Numeric);
                portEntry.SetDynamicResource(VisualElement.StyleProperty, "EntryStyle");
                portEntry.Behaviors.Add(new RadNumericBehavior());
                networkFields.Children.Add(portEntry);

                var itemLayout = new StackLayout { Orientation = StackOrientation.Vertical };
                itemLayout.Children.Add(cardReaderRow);
                itemLayout.Children.Add(bluetoothFields);
                itemLayout.Children.Add(questFields);
                itemLayout.Children.Add(networkFields);

                return new ContentView { Content = itemLayout };
            }

            /// <summary>
            /// Picks by Device.Idiom: Phone gives phone, Tablet gives tablet, and any other idiom
            /// gives default(T), such as 0 for double. Both arguments are evaluated before the
            /// call, so nested ByPlatform calls always run.
            /// </summary>
            private static T ByIdiom<T>(T phone, T tablet)
            {
                if (Device.Idiom == TargetIdiom.Phone)
                    return phone;
                if (Device.Idiom == TargetIdiom.Tablet)
                    return tablet;
                return default(T);
            }

            /// <summary>
            /// Picks by Device.RuntimePlatform: iOS or Android selects its argument, and any other
            /// platform string returns default(T).
            /// </summary>
            private static T ByPlatform<T>(T iOS, T android)
            {
                if (Device.RuntimePlatform == Device.iOS)
                    return iOS;
                if (Device.RuntimePlatform == Device.Android)
                    return android;
                return default(T);
            }
        }
    }
}
