/*
 * Builds the view shown while a payment request is sent to the terminal. It is a horizontal row
 * with a back button bound to BackCommand and a running busy indicator labelled "Payment request
 * sent to Terminal...". The indicator's busy content template is wired to a
 * BusyContentTemplateLoader, which hands loading back to the page. root must be set before
 * LoadDataTemplate runs, because its resources are read during the build.
 */
using CALNOREN.Card.Reader.Core;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.ViewModels.Models.Checkout;
using SELROZO.Anywhere.Common.Pages;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using SELROZO.Anywhere.Common.Controls;
using SELROZO.Anywhere.Service.Common.Models;
using Telerik.XamarinForms.DataControls.ListView;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Primitives;
using System.Linq;

namespace SELROZO.Anywhere.Views
{
    public partial class ProcessCheckout : BaseContentPage<ProcessCheckoutViewModel>
    {
        private sealed partial class QuestPaymentTemplate
        {
            internal object[] parentValues;
            internal ProcessCheckout root;

            internal object LoadDataTemplate()
            {
                var layout = new StackLayout
                {
                    Padding = new Thickness(10, 0, 10, 10),
                    BackgroundColor = Color.Transparent,
                    Orientation = StackOrientation.Horizontal
                };

                // CommandParameter "0" reaches BackCommand as a string.
                var backButton = new RadButton
                {
                    Text = "\uF060",
                    TextColor = Color.Black,
                    Padding = new Thickness(10, 15, 0, 0),
                    FontSize = 18,
                    BackgroundColor = Color.Transparent,
                    CommandParameter = "0",
                    Margin = new Thickness(0, -2, 0, 0),
                    VerticalContentAlignment = TextAlignment.Start,
                    HorizontalContentAlignment = TextAlignment.Start,
                    FontFamily = "FontAwesomeSolid",
                    AutomationId = "QuestPaymentNavigateBack"
                };
                backButton.SetBinding(RadButton.CommandProperty, new Binding(nameof(QuestPaymentHandler.BackCommand)));
                layout.Children.Add(backButton);

                var busyIndicator = new RadBusyIndicator
                {
                    AnimationType = AnimationType.Animation10
                };
                // Horizontal placement depends on the platform: start on Android, centre on iOS.
                // Other platforms keep the default.
                if (Device.RuntimePlatform == Device.Android)
                {
                    busyIndicator.HorizontalOptions = LayoutOptions.StartAndExpand;
                }
                else if (Device.RuntimePlatform == Device.iOS)
                {
                    busyIndicator.HorizontalOptions = LayoutOptions.CenterAndExpand;
                }
                busyIndicator.VerticalOptions = LayoutOptions.CenterAndExpand;

                // The color is looked up in the page's resources first, then in the application's.
                // If neither holds the key, the value stays null and the unboxing cast below
                // throws.
                object primaryGreenColor;
                if (root.Resources == null || !root.Resources.TryGetValue("PrimaryGreenColor", out primaryGreenColor))
                {
                    Application.Current.Resources.TryGetValue("PrimaryGreenColor", out primaryGreenColor);
                }
                busyIndicator.AnimationContentColor = (Color)primaryGreenColor;
                busyIndicator.AnimationContentHeightRequest = 100d;
                busyIndicator.AnimationContentWidthRequest = 100d;
                // IsBusy is set at build time, so the animation runs as soon as the view is shown.
                busyIndicator.IsBusy = true;

                var busyLabel = new Label
                {
                    FontSize = 24,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                    FontFamily = "GlobalMedium",
                    Text = "Payment request sent to Terminal...",
                    AutomationId = "QuestPaymentLabel"
                };
                busyIndicator.BusyContent = busyLabel;

                // The ControlTemplate starts empty, and its LoadTemplate is then pointed at the
                // loader through IDataTemplate. parentValues puts this template, the indicator and
                // the layout before the inherited values; for example, inherited [page] becomes
                // [template, indicator, layout, page].
                var busyContentTemplate = new ControlTemplate();
                var busyContentLoader = new BusyContentTemplateLoader
                {
                    parentValues = new object[] { busyContentTemplate, busyIndicator, layout }.Concat(parentValues).ToArray(),
                    root = root
                };
                ((IDataTemplate)busyContentTemplate).LoadTemplate = busyContentLoader.LoadDataTemplate;
                busyIndicator.BusyContentTemplate = busyContentTemplate;

                layout.Children.Add(busyIndicator);
                return layout;
            }
        }
    }
}
