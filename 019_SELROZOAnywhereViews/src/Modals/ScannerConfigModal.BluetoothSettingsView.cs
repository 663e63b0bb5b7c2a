/*
 * Builds the Bluetooth step of scanner setup: two centred instruction lines and a Go To Settings
 * button, nested in StackLayouts. Styles come from FindStyle, which looks in the page's resources,
 * then the application's, and returns null when neither has the key. The button's action comes
 * from a SettingsCommand on whatever binding context the view inherits from its slide item.
 */
namespace SELROZO.Anywhere.Views.Modals;

using Common.Extensions;
using Common.Pages;
using Telerik.XamarinForms.Input;
using ViewModels;
using Xamarin.Forms;

public partial class ScannerConfigModal : BaseContentPage<ScannerConfigViewModel>
{
    /// <summary>
    /// Creates fresh views each time the step 2 DataTemplate builds content, so nothing is shared
    /// between uses.
    /// </summary>
    private View CreateBluetoothSettingsView()
    {
        // If FindStyle returns null for LabelStyleSemiBold, the label keeps only the values set
        // here.
        var turnOnLabel = new Label
        {
            Text = "Turn On the Bluetooth from Settings",
            Style = FindStyle("LabelStyleSemiBold"),
            FontAttributes = FontAttributes.Bold,
            HorizontalTextAlignment = TextAlignment.Center,
            VerticalTextAlignment = TextAlignment.Center,
            FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
            AutomationId = "TurnOnTheBluetoothFromSettingsLabel"
        };

        var pairLabel = new Label
        {
            Text = "Pair the scanner and return to the app.",
            HorizontalTextAlignment = TextAlignment.Center,
            VerticalTextAlignment = TextAlignment.Center,
            AutomationId = "PairTheScannerAndReturnToTheAppLabel"
        };

        var messageLayout = new StackLayout
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        // Order matters: the bold instruction shows above the pairing hint.
        messageLayout.Children.Add(turnOnLabel);
        messageLayout.Children.Add(pairLabel);

        var settingsButton = new RadButton
        {
            Text = "Go To Settings",
            HeightRequest = 50d,
            WidthRequest = 200d,
            CornerRadius = 25,
            VerticalOptions = LayoutOptions.Center,
            HorizontalOptions = LayoutOptions.Center,
            VerticalContentAlignment = TextAlignment.Center,
            HorizontalContentAlignment = TextAlignment.Center,
            Style = FindStyle("FlatButtonGreenStyle"),
            AutomationId = "StepThreeGoToSettingsButton"
        };
        // The binding gives only a path, so it resolves against the inherited context. If that
        // context has no SettingsCommand, Command stays null and tapping does nothing.
        settingsButton.SetBinding(Button.CommandProperty, "SettingsCommand");

        // Spacing of 30 separates the message block from the button.
        var contentLayout = new StackLayout
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            Spacing = 30d
        };
        contentLayout.Children.Add(messageLayout);
        contentLayout.Children.Add(settingsButton);

        // This outer layout only centres the spaced group within the slide.
        var rootLayout = new StackLayout
        {
            VerticalOptions = LayoutOptions.Center,
            HorizontalOptions = LayoutOptions.Center
        };
        rootLayout.Children.Add(contentLayout);

        return rootLayout;
    }
}
