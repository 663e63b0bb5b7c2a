/*
 * Builds the DataTemplate for one receipt row. Each row is a grid whose StateLayout.CurrentState
 * is bound to the item's LayoutState. Three state views are registered: Loading shows a busy
 * indicator with "Processing...", Success a "Success" label, and Error a retry message. The normal
 * content is a ReceiptSelection control bound to the item's text, icon, entry settings, validity,
 * mask and command. Colors are set with dynamic resources, so they follow changes to the
 * "PrimaryGreenColor" and "PrimaryRedColor" entries.
 */
using CALNOREN.Card.Reader;
using CALNOREN.Card.Reader.Core;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Enums;
using SELROZO.Anywhere.Common.Messages;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.ViewModels.Models.Checkout;
using SELROZO.Anywhere.Views.ContentViews;
using SELROZO.Anywhere.Views.StyleControls;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Primitives;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views;

public partial class ProcessCheckout : BaseContentPage<ProcessCheckoutViewModel>
{
    /// <summary>
    /// The lambda runs each time a row is instantiated, so every row gets its own controls and
    /// state views.
    /// </summary>
    private DataTemplate CreateReceiptItemTemplate()
    {
        return new DataTemplate(() =>
        {
            var grid = new Grid
            {
                AutomationId = "ReceiptItems"
            };
            // When LayoutState is Loading, Success or Error, the matching StateView registered
            // below is shown in place of the grid's own children. The ReceiptSelection added last
            // is the regular content.
            grid.SetBinding(StateLayout.CurrentStateProperty, "LayoutState");

            var processingLabel = new Label
            {
                FontFamily = "RobotoMedium",
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Start,
                FontSize = 14,
                Text = "Processing...",
                AutomationId = "ReceiptProcessingMessageText"
            };

            // Each row asks the page for a new busy ControlTemplate, which in turn loads through
            // the page's LoadDataTemplate.
            var busyIndicator = new RadBusyIndicator
            {
                AnimationType = Telerik.XamarinForms.Primitives.AnimationType.Animation10,
                AnimationContentHeightRequest = 50,
                AnimationContentWidthRequest = 50,
                IsBusy = true,
                BusyContent = processingLabel,
                BusyContentTemplate = CreateReceiptBusyContentTemplate()
            };
            // A dynamic resource is used instead of a fixed Color, so the spinner tracks the
            // current value of "PrimaryGreenColor".
            busyIndicator.SetDynamicResource(RadBusyIndicator.AnimationContentColorProperty, "PrimaryGreenColor");

            var loadingLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.Center
            };
            loadingLayout.Children.Add(busyIndicator);

            // GetStateViews returns this grid's attached collection, and adding a StateView
            // registers it under its StateKey.
            StateLayout.GetStateViews(grid).Add(new StateView
            {
                StateKey = LayoutState.Loading,
                Content = new RadBorder
                {
                    BorderColor = Color.FromHex("#E9F0F3"),
                    CornerRadius = new Thickness(5),
                    Padding = new Thickness(10),
                    Content = loadingLayout
                }
            });

            var successLabel = new Label
            {
                FontFamily = "RobotoMedium",
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Start,
                FontSize = 14,
                Text = "Success",
                AutomationId = "ReceiptSuccessMessageText"
            };
            successLabel.SetDynamicResource(Label.TextColorProperty, "PrimaryGreenColor");

            // The Success and Error borders fix HeightRequest at 50. The Loading border has no
            // fixed height and sizes to the indicator.
            StateLayout.GetStateViews(grid).Add(new StateView
            {
                StateKey = LayoutState.Success,
                Content = new RadBorder
                {
                    BorderColor = Color.FromHex("#E9F0F3"),
                    CornerRadius = new Thickness(5),
                    HeightRequest = 50,
                    Padding = new Thickness(10),
                    Content = successLabel
                }
            });

            var errorLabel = new Label
            {
                FontFamily = "RobotoMedium",
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Start,
                FontSize = 14,
                Text = "An error occurred, please try again."
            };
            // The error state has no AutomationId, unlike the processing and success labels.
            errorLabel.SetDynamicResource(Label.TextColorProperty, "PrimaryRedColor");

            StateLayout.GetStateViews(grid).Add(new StateView
            {
                StateKey = LayoutState.Error,
                Content = new RadBorder
                {
                    BorderColor = Color.FromHex("#E9F0F3"),
                    CornerRadius = new Thickness(5),
                    HeightRequest = 50,
                    Padding = new Thickness(10),
                    Content = errorLabel
                }
            });

            // Every ReceiptSelection property is bound by path to the row's item, so the item must
            // expose these names for them to take effect.
            var receiptSelection = new ReceiptSelection();
            receiptSelection.SetBinding(ReceiptSelection.TextProperty, "Text");
            receiptSelection.SetBinding(ReceiptSelection.TextTransformProperty, "TextTransform");
            receiptSelection.SetBinding(ReceiptSelection.IsReceiptEnabledProperty, "IsEnabled");
            receiptSelection.SetBinding(VisualElement.IsVisibleProperty, "IsVisible");
            receiptSelection.SetBinding(ReceiptSelection.IsValidProperty, "IsValid");
            receiptSelection.SetBinding(ReceiptSelection.IconProperty, "Icon");
            receiptSelection.SetBinding(ReceiptSelection.IsEntryProperty, "IsEntry");
            receiptSelection.SetBinding(ReceiptSelection.WatermarkTextProperty, "WatermarkText");
            receiptSelection.SetBinding(ReceiptSelection.ButtonTextProperty, "ButtonText");
            receiptSelection.SetBinding(ReceiptSelection.CommandProperty, "Command");
            // "." passes the whole bound item as the command parameter, which lets one command
            // tell which row fired it.
            receiptSelection.SetBinding(ReceiptSelection.CommandParameterProperty, ".");
            receiptSelection.SetBinding(ReceiptSelection.EntryMaskProperty, "Mask");
            grid.Children.Add(receiptSelection);

            return grid;
        });
    }
}
