/*
 * Builds the checkout error step as a three-row grid: an image, then a header and message, then
 * one action button. The content binds to the BindingContext's Error object (Header, Message,
 * ErrorType) and to NextCommand. Comparisons on Error.ErrorType change the view: "MultipleOrders"
 * swaps the image, and the button reads "Dismiss" for "Duplicate", "Process Next Order" for
 * "MultipleOrders", and "Try Again" otherwise. Styles and the secondary text color come from
 * FindStaticResource, so those keys must be resolvable when the template is loaded.
 */
using System;
using FFImageLoading.Svg.Forms;
using Microsoft.AppCenter.Analytics;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.ViewModels.Models.Checkout;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
    [XamlFilePath("ProcessCheckout.xaml")]
    public partial class ProcessCheckout : BaseContentPage<ProcessCheckoutViewModel>
    {
        /// <summary>
        /// Returns object so it can act as a template loader. Each call builds a fresh tree.
        /// </summary>
        private object LoadErrorTemplate()
        {
            // The rows are Auto, Star, Auto: the image and the button take their natural height,
            // and the message row absorbs the remaining space.
            var grid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Auto }
                },
                Padding = new Thickness(10),
                RowSpacing = 10,
                BackgroundColor = Color.Transparent
            };

            // One converter is reused to turn both embedded-resource URIs into image sources.
            var imageConverter = new FFImageLoading.Forms.ImageSourceConverter();

            var imageLayout = new StackLayout
            {
                HeightRequest = 89,
                WidthRequest = 92
            };

            // The cast is needed because ConvertFromInvariantString returns object.
            var errorImage = new SvgCachedImage
            {
                Source = (ImageSource)imageConverter.ConvertFromInvariantString("resource://SELROZO.Anywhere.Views.Svgs.checkoutfailed.svg"),
                HeightRequest = 89,
                WidthRequest = 92
            };

            // When ErrorType equals "MultipleOrders" the source switches to the multiple-orders
            // image. Any other value keeps the failed-checkout image.
            var multipleOrdersImageTrigger = new DataTrigger(typeof(SvgCachedImage))
            {
                Binding = new Binding("Error.ErrorType"),
                Value = "MultipleOrders"
            };
            multipleOrdersImageTrigger.Setters.Add(new Setter
            {
                Property = FFImageLoading.Forms.CachedImage.SourceProperty,
                Value = imageConverter.ConvertFromInvariantString("resource://SELROZO.Anywhere.Views.Svgs.multipleorders.svg")
            });
            errorImage.Triggers.Add(multipleOrdersImageTrigger);

            imageLayout.Children.Add(errorImage);
            // No row is set on imageLayout, so it stays in row 0.
            grid.Children.Add(imageLayout);

            var messageLayout = new StackLayout
            {
                Spacing = 10
            };
            // Row 1 is the Star row, so long messages get the spare height.
            Grid.SetRow(messageLayout, 1);

            var headerLabel = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                FontFamily = "GlobalMedium",
                FontSize = 30
            };
            headerLabel.SetBinding(Label.TextProperty, "Error.Header");
            messageLayout.Children.Add(headerLabel);

            var messageLabel = new Label
            {
                FontFamily = "RobotoRegular",
                FontSize = 16,
                TextColor = (Color)FindStaticResource("SecondaryTextColor"),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                LineBreakMode = LineBreakMode.WordWrap
            };
            messageLabel.SetBinding(Label.TextProperty, "Error.Message");
            messageLayout.Children.Add(messageLabel);

            grid.Children.Add(messageLayout);

            var buttonLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.End
            };
            Grid.SetRow(buttonLayout, 2);

            // The button passes no CommandParameter, so NextCommand itself decides what happens
            // for each error type. Only the caption varies here.
            var nextButton = new RadButton
            {
                Style = (Style)FindStaticResource("PrimaryButton"),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.End,
                Text = "Try Again"
            };
            nextButton.SetBinding(Button.CommandProperty, "NextCommand");

            // The two caption triggers match different ErrorType values, so at most one of them
            // applies at a time.
            var duplicateTrigger = new DataTrigger(typeof(RadButton))
            {
                Binding = new Binding("Error.ErrorType"),
                Value = "Duplicate"
            };
            duplicateTrigger.Setters.Add(new Setter { Property = Button.TextProperty, Value = "Dismiss" });
            nextButton.Triggers.Add(duplicateTrigger);

            var multipleOrdersTrigger = new DataTrigger(typeof(RadButton))
            {
                Binding = new Binding("Error.ErrorType"),
                Value = "MultipleOrders"
            };
            multipleOrdersTrigger.Setters.Add(new Setter { Property = Button.TextProperty, Value = "Process Next Order" });
            nextButton.Triggers.Add(multipleOrdersTrigger);

            buttonLayout.Children.Add(nextButton);
            grid.Children.Add(buttonLayout);

            return grid;
        }
    }
}
