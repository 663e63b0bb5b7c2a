/*
 * Defines a shared static template for paying by check: a header with back button, title and cart
 * total; a remaining-due banner; a form for the check number and amount; and a pay button.
 * CreateCheckTemplate runs each time content is requested and builds a fresh tree. Every binding
 * resolves by path against the inherited context, which must expose FinishCommand, Amount,
 * Remaining, IsMultiPaymentEnabled and a CheckPayment object with CheckNumber, AmountString and
 * IsValid. Text colours and the button style use dynamic resources, so they follow later changes
 * to those keys.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Telerik.XamarinForms.Primitives;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.DataControls.ListView;

namespace SELROZO.Anywhere.Views
{
    public partial class ProcessCheckout : BaseContentPage<ProcessCheckoutViewModel>
    {
        /// <summary>
        /// Static and readonly, so one DataTemplate is shared by every instance of the page; it
        /// holds only the factory, and each content request builds new controls.
        /// </summary>
        internal static readonly DataTemplate CheckTemplate = new DataTemplate(CreateCheckTemplate);

        /// <summary>
        /// Static, so it cannot reach a page instance; everything specific to a page reaches the
        /// view through bindings.
        /// </summary>
        private static object CreateCheckTemplate()
        {
            // Rows are a 50-unit header, the Auto remaining banner, a star row that takes the
            // spare height for the form, and an Auto row for the pay button.
            var root = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = 50 },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Auto }
                },
                RowSpacing = 20,
                BackgroundColor = Color.Transparent,
                Padding = new Thickness(0, 10)
            };

            // Header with back button, title and cart amount
            var header = new FlexLayout
            {
                AlignItems = FlexAlignItems.Start,
                Padding = new Thickness(10),
                BackgroundColor = Color.Transparent,
                JustifyContent = FlexJustify.SpaceBetween
            };

            var backButton = new RadButton
            {
                Text = "\uF060",
                TextColor = Color.Black,
                BackgroundColor = Color.Transparent,
                CommandParameter = "0",
                Margin = new Thickness(0, -2, 0, 0),
                VerticalContentAlignment = TextAlignment.Start,
                FontFamily = "FontAwesomeSolid",
                AutomationId = "CheckNavigateBack"
            };
            // Bound directly rather than through a trigger, so going back works whether or not the
            // check payment is valid; it sends "0" where the pay button sends "4".
            backButton.SetBinding(Button.CommandProperty, new Binding("FinishCommand"));
            header.Children.Add(backButton);

            header.Children.Add(new Label
            {
                Text = "Check",
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.Center,
                FontFamily = "RobotoBold",
                AutomationId = "CheckHeaderLabel"
            });

            var cart = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 10
            };

            var cartIcon = new Label
            {
                Text = "\uF07A",
                Margin = new Thickness(0, 2, 0, 0),
                FontFamily = "FontAwesomeRegular",
                AutomationId = "CheckCartIcon"
            };
            // A dynamic resource, so the icon colour tracks the PrimaryTextColor resource if that
            // resource is replaced later.
            cartIcon.SetDynamicResource(Label.TextColorProperty, "PrimaryTextColor");
            cart.Children.Add(cartIcon);

            var cartAmount = new Label
            {
                FontFamily = "RobotoMedium",
                AutomationId = "CheckCartAmount"
            };
            cartAmount.SetBinding(Label.TextProperty, new Binding("Amount", stringFormat: "{0:C}"));
            cartAmount.SetDynamicResource(Label.TextColorProperty, "PrimaryTextColor");
            cart.Children.Add(cartAmount);

            header.Children.Add(cart);

            // The header sits in a border drawn only along its bottom edge. With no row set, the
            // border lands in row 0.
            root.Children.Add(new RadBorder
            {
                BorderColor = Color.FromHex("#E2E9ED"),
                BackgroundColor = Color.Transparent,
                BorderThickness = new Thickness(0, 0, 0, 1),
                Content = header
            });

            // Remaining amount when paying with several methods
            var remainingSpan = new Span { FontAttributes = FontAttributes.Bold };
            // Together the spans read, for example, "$12.50 of $40.00 will remain due" for
            // Remaining 12.5 and Amount 40 under en-US.
            remainingSpan.SetBinding(Span.TextProperty, new Binding("Remaining", stringFormat: "{0:C}"));
            var amountSpan = new Span { FontAttributes = FontAttributes.Bold };
            amountSpan.SetBinding(Span.TextProperty, new Binding("Amount", stringFormat: "{0:C}"));

            var remainingLabel = new Label
            {
                TextColor = Color.FromHex("#7F878C"),
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                FormattedText = new FormattedString
                {
                    Spans =
                    {
                        remainingSpan,
                        new Span { Text = " of " },
                        amountSpan,
                        new Span { Text = " will remain due" }
                    }
                }
            };

            var remainingBorder = new RadBorder
            {
                BackgroundColor = Color.FromHex("#F6F9FC"),
                Padding = new Thickness(0, 10),
                Content = remainingLabel
            };
            // Hidden unless IsMultiPaymentEnabled is true.
            remainingBorder.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsMultiPaymentEnabled"));
            Grid.SetRow(remainingBorder, 1);
            root.Children.Add(remainingBorder);

            // Check number and amount entry
            var form = new Grid
            {
                Padding = new Thickness(50, 0),
                RowSpacing = 40,
                ColumnSpacing = 10,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(33, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(33, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(33, GridUnitType.Star) }
                }
            };
            // Three equal star columns: the check number spans columns 0 and 1, and the amount
            // sits alone in column 2.
            Grid.SetRow(form, 2);

            var checkNumberStack = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Spacing = 5
            };
            Grid.SetColumnSpan(checkNumberStack, 2);

            checkNumberStack.Children.Add(new Label
            {
                Text = "Check Number",
                FontFamily = "RobotoMedium",
                AutomationId = "CheckNumberLabel"
            });

            var checkNumberEntry = new RadEntry
            {
                WatermarkText = "Check Number",
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Start,
                FontFamily = "RobotoMedium",
                WatermarkTextColor = Color.FromHex("#7F878C"),
                AutomationId = "CheckNumber",
                BorderStyle = new BorderStyle { BorderThickness = new Thickness(0) }
            };
            // Two-way, so typed characters are written to CheckPayment.CheckNumber.
            checkNumberEntry.SetBinding(RadEntry.TextProperty, new Binding("CheckPayment.CheckNumber", BindingMode.TwoWay));

            checkNumberStack.Children.Add(new RadBorder
            {
                BorderColor = Color.FromHex("#E9F0F3"),
                CornerRadius = new Thickness(4),
                Padding = new Thickness(10),
                Content = checkNumberEntry
            });
            form.Children.Add(checkNumberStack);

            var amountStack = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Spacing = 5
            };
            Grid.SetColumn(amountStack, 2);

            amountStack.Children.Add(new Label
            {
                Text = "Amount",
                FontFamily = "RobotoMedium",
                AutomationId = "CheckAmountLabel"
            });

            // The input's look comes from CreateCheckAmountInputTemplate. C2 formats with two
            // decimals, so 25 shows as $25.00 under en-US.
            var amountInput = new RadNumericInput
            {
                StringFormat = "{0:C2}",
                AutomationId = "CheckAmount",
                ControlTemplate = new ControlTemplate(CreateCheckAmountInputTemplate)
            };
            amountInput.SetBinding(RadNumericInput.ValueProperty, new Binding("CheckPayment.AmountString", BindingMode.TwoWay));
            // Editable only while multi-payment is on; otherwise the amount is shown but cannot be
            // changed here.
            amountInput.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsMultiPaymentEnabled"));
            amountStack.Children.Add(amountInput);
            form.Children.Add(amountStack);

            root.Children.Add(form);

            // Pay button, enabled once the check payment is valid
            var payButton = new RadButton
            {
                VerticalOptions = LayoutOptions.EndAndExpand,
                Margin = new Thickness(30, 0),
                Padding = new Thickness(0, 20),
                WidthRequest = 264,
                HeightRequest = 58,
                CommandParameter = "4",
                AutomationId = "CheckPayButton"
            };
            // Trigger setters below take precedence over this style's values while their
            // conditions hold.
            payButton.SetDynamicResource(VisualElement.StyleProperty, "PrimaryButton");
            Grid.SetRow(payButton, 3);
            // Shows the context's Amount rather than CheckPayment.AmountString; for example, 40
            // gives "Pay $40.00".
            payButton.SetBinding(Button.TextProperty, new Binding("Amount", stringFormat: "Pay {0:C}"));

            // While CheckPayment.IsValid matches "False", the button gets a fixed background and
            // white text.
            var invalidTrigger = new DataTrigger(typeof(RadButton))
            {
                Binding = new Binding("CheckPayment.IsValid"),
                Value = "False"
            };
            invalidTrigger.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.FromHex("#E2E5E7") });
            invalidTrigger.Setters.Add(new Setter { Property = Button.TextColorProperty, Value = Color.White });
            payButton.Triggers.Add(invalidTrigger);

            // Only this trigger sets the pay button's Command, so the button has no command until
            // CheckPayment.IsValid matches "True". When that condition ends, the setter is removed
            // and the command goes with it.
            var validTrigger = new DataTrigger(typeof(RadButton))
            {
                Binding = new Binding("CheckPayment.IsValid"),
                Value = "True"
            };
            validTrigger.Setters.Add(new Setter { Property = Button.CommandProperty, Value = new Binding("FinishCommand") });
            payButton.Triggers.Add(validTrigger);

            root.Children.Add(payButton);

            return root;
        }
    }
}
