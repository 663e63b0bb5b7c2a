/*
 * Builds step 3 of scanner setup. A busy indicator follows the bound IsScanning value and shows a
 * busy label while scanning. Otherwise it shows a status label plus Play Store, Back and Close
 * buttons. The Back and Close buttons reach the page's own view model through the name-scope
 * entry, while the other bindings use the step item's context. FindResource reads page resources
 * first and falls back to the application dictionary.
 */
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Primitives;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Modals
{
    public partial class ScannerConfigModal : BaseContentPage<ScannerConfigViewModel>
    {
        /// <summary>
        /// Runs each time step 3's template creates content. It relies on InitializeComponent
        /// having run already, because of the name lookups below.
        /// </summary>
        private View CreateScannerStatusView()
        {
            var loadingIndicator = new RadBusyIndicator
            {
                StyleId = "LoadingIndicator",
                AutomationId = "LoadingIndicator",
                AnimationContentHeightRequest = 100d,
                AnimationContentWidthRequest = 100d,
                AnimationType = AnimationType.Animation10,
                AnimationContentColor = (Color)this.FindResource("DarkGrayColor"),
            };
            Grid.SetRow(loadingIndicator, 0);
            // OneWay: the indicator reads IsScanning but never writes it back.
            loadingIndicator.SetBinding(RadBusyIndicator.IsBusyProperty, new Binding("IsScanning", BindingMode.OneWay));

            var buttonPanel = new StackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Spacing = 30d,
            };

            var statusLabel = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,
            };
            // Status and the two visibility flags come from the inherited step context.
            statusLabel.SetBinding(Label.TextProperty, new Binding("Status"));
            buttonPanel.Children.Add(statusLabel);

            var playStoreButton = this.CreateActionButton("Play Store");
            playStoreButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("PlayStoreVisible"));
            playStoreButton.SetBinding(Button.CommandProperty, new Binding("OpenPlayStoreCommand"));
            buttonPanel.Children.Add(playStoreButton);

            var backButton = this.CreateActionButton("Back");
            backButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("BackVisible"));
            // FindByName searches the page's name scope, where the page is registered as
            // ScannerConfig. The path BindingContext.StepBack therefore reads the page's view
            // model, not the step item that this view inherits.
            backButton.SetBinding(Button.CommandProperty, new Binding("BindingContext.StepBack", source: this.FindByName<object>("ScannerConfig")));
            buttonPanel.Children.Add(backButton);

            var closeButton = this.CreateActionButton("Close");
            closeButton.SetBinding(Button.CommandProperty, new Binding("BindingContext.CloseCommand", source: this.FindByName<object>("ScannerConfig")));
            buttonPanel.Children.Add(closeButton);

            var content = new Grid();
            content.Children.Add(buttonPanel);
            loadingIndicator.Content = content;

            var busyLabel = new Label();
            // Bound to the indicator's own BindingContext, so the busy label repeats the same
            // Status text as the label under it.
            busyLabel.SetBinding(Label.TextProperty, new Binding("BindingContext.Status", source: loadingIndicator));
            loadingIndicator.BusyContent = busyLabel;
            // Each time the template is applied, LoadBusyContentTemplate builds its content.
            loadingIndicator.BusyContentTemplate = new ControlTemplate(this.LoadBusyContentTemplate);

            var layout = new Grid();
            layout.Children.Add(loadingIndicator);
            return layout;
        }

        /// <summary>
        /// Shared look for the three buttons: 100 by 50 with a corner radius of 25, half the
        /// height, which gives fully rounded ends. The cast throws if FlatButtonOrangeStyle is not
        /// a Style.
        /// </summary>
        private RadButton CreateActionButton(string text)
        {
            return new RadButton
            {
                Text = text,
                HeightRequest = 50d,
                WidthRequest = 100d,
                CornerRadius = 25,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                VerticalContentAlignment = TextAlignment.Center,
                HorizontalContentAlignment = TextAlignment.Center,
                Style = (Style)this.FindResource("FlatButtonOrangeStyle"),
            };
        }

        /// <summary>
        /// InitializeComponent gives the page a dictionary holding only GrayLabel. So DarkGrayColor
        /// and FlatButtonOrangeStyle come from the application, whose indexer throws on a missing
        /// key. FindStyle returns null in that case instead.
        /// </summary>
        private object FindResource(string key)
        {
            if (this.Resources != null && this.Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            return Application.Current.Resources[key];
        }
    }
}
