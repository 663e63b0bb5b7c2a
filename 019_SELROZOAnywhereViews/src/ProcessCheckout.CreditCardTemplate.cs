/*
 * Builds the credit card payment view in code: a header, a remaining-due banner, a scrollable form
 * with the pay button, and a card reader status view at the bottom. Most bindings resolve by path
 * against the inherited context and its CreditCardPayment object. The postal code's length limit
 * and watermark come instead from the enclosing ProcessCheckout page's BindingContext. Each
 * validated field takes its value, validity and error text from a matching field object. The pay
 * button only gets its command while CreditCardPayment.IsValid is true.
 */
namespace SELROZO.Anywhere.Views
{
    using System;
    using SELROZO.Anywhere.Common;
    using SELROZO.Anywhere.Common.Enums;
    using SELROZO.Anywhere.Common.Pages;
    using SELROZO.Anywhere.Models;
    using SELROZO.Anywhere.ViewModels;
    using SELROZO.Anywhere.ViewModels.Models.Checkout;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using RadBorder = Telerik.XamarinForms.Primitives.RadBorder;
    using RadButton = Telerik.XamarinForms.Input.RadButton;

    /// <summary>
    /// The page that allows for managing a check out.
    /// </summary>
    public partial class ProcessCheckout : BaseContentPage<ProcessCheckoutViewModel>
    {
        /// <summary>
        /// Builds the credit card payment template.
        /// </summary>
        private sealed partial class CreditCardTemplate
        {
            /// <summary>
            /// Reads no instance state; each call builds an independent control tree.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var watermarkColor = Color.FromHex("#7F878C");
                // Finds the nearest ProcessCheckout ancestor, so bindings using it read that
                // page's BindingContext instead of the template's data; it resolves only once the
                // view sits inside such a page.
                var pageSource = new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(ProcessCheckout));

                var rootGrid = new Grid
                {
                    Padding = new Thickness(0, 10),
                    BackgroundColor = Color.Transparent,
                    RowSpacing = 20,
                };
                // The header row is 40 units on Android and 50 elsewhere. After it come the Auto
                // banner, the star form row that takes the spare height, and an Auto row for the
                // reader status.
                rootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(Device.RuntimePlatform == Device.Android ? 40 : 50) });
                rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
                rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                // Header with back button, title and cart amount.
                var headerBorder = new RadBorder
                {
                    BorderColor = Color.FromHex("#E2E9ED"),
                    BackgroundColor = Color.Transparent,
                    BorderThickness = new Thickness(0, 0, 0, 1),
                };

                var headerLayout = new FlexLayout
                {
                    AlignItems = FlexAlignItems.Start,
                    BackgroundColor = Color.Transparent,
                    Padding = new Thickness(10),
                    JustifyContent = FlexJustify.SpaceBetween,
                };

                var backButton = new RadButton
                {
                    Text = "\uF060",
                    TextColor = Color.Black,
                    BackgroundColor = Color.Transparent,
                    CommandParameter = "0",
                    Margin = new Thickness(0, -2, 0, 0),
                    FontFamily = "FontAwesomeSolid",
                    AutomationId = "CreditCardNavigateBack",
                };
                // Bound directly, so going back works whether or not the card details are valid;
                // it passes "0" where the pay button passes "4".
                backButton.SetBinding(Button.CommandProperty, new Binding("FinishCommand"));
                backButton.SetValue(RadButton.VerticalContentAlignmentProperty, TextAlignment.Start);
                headerLayout.Children.Add(backButton);

                var titleLabel = new Label
                {
                    Text = "Credit Card",
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    FontFamily = "RobotoBold",
                    AutomationId = "CreditCardHeaderLabel",
                };
                headerLayout.Children.Add(titleLabel);

                var cartLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Spacing = 10,
                };

                var cartIcon = new Label
                {
                    Text = "\uF07A",
                    Margin = new Thickness(0, 2, 0, 0),
                    FontFamily = "FontAwesomeRegular",
                    AutomationId = "CreditCardCartIcon",
                };
                // A dynamic resource, so the colour follows later changes to PrimaryTextColor.
                cartIcon.SetDynamicResource(Label.TextColorProperty, "PrimaryTextColor");
                cartLayout.Children.Add(cartIcon);

                var cartAmount = new Label
                {
                    FontFamily = "RobotoMedium",
                    AutomationId = "CreditCardCartAmount",
                };
                cartAmount.SetBinding(Label.TextProperty, new Binding("Amount", stringFormat: "{0:C}"));
                cartAmount.SetDynamicResource(Label.TextColorProperty, "PrimaryTextColor");
                cartLayout.Children.Add(cartAmount);

                headerLayout.Children.Add(cartLayout);
                headerBorder.Content = headerLayout;
                rootGrid.Children.Add(headerBorder);

                // Remaining balance shown when paying with several payments.
                var remainingBorder = new RadBorder
                {
                    BackgroundColor = Color.FromHex("#F6F9FC"),
                    Padding = new Thickness(0, 10),
                };
                // Visible only while IsMultiPaymentEnabled is true.
                remainingBorder.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsMultiPaymentEnabled"));
                Grid.SetRow(remainingBorder, 1);

                // Uses the same shared colour as the field watermarks.
                var remainingLabel = new Label
                {
                    TextColor = watermarkColor,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                };

                // Built span by span; with Remaining 12.5 and Amount 40 it reads "$12.50 of $40.00
                // will remain due" under en-US.
                var remainingText = new FormattedString();

                var remainingSpan = new Span { FontAttributes = FontAttributes.Bold };
                remainingSpan.SetBinding(Span.TextProperty, new Binding("Remaining", stringFormat: "{0:C}"));
                remainingText.Spans.Add(remainingSpan);

                remainingText.Spans.Add(new Span { Text = " of " });

                var amountSpan = new Span { FontAttributes = FontAttributes.Bold };
                amountSpan.SetBinding(Span.TextProperty, new Binding("Amount", stringFormat: "{0:C}"));
                remainingText.Spans.Add(amountSpan);

                remainingText.Spans.Add(new Span { Text = " will remain due" });

                remainingLabel.FormattedText = remainingText;
                remainingBorder.Content = remainingLabel;
                rootGrid.Children.Add(remainingBorder);

                // Card entry form.
                var scrollView = new ScrollView();
                // The form scrolls inside the star row when it needs more height than the row
                // gives.
                Grid.SetRow(scrollView, 2);

                var formGrid = new Grid
                {
                    Padding = new Thickness(30, 0),
                    RowSpacing = 10,
                    ColumnSpacing = 10,
                };
                // Three equal star rows hold the fields, and an Auto fourth row holds the pay
                // button.
                formGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(25, GridUnitType.Star) });
                formGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(25, GridUnitType.Star) });
                formGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(25, GridUnitType.Star) });
                formGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                // Equal thirds. Name and card number span columns 0–1, the amount sits in column
                // 2, and expiry, security code and postal code each take one column of row 2.
                formGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(33, GridUnitType.Star) });
                formGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(33, GridUnitType.Star) });
                formGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(33, GridUnitType.Star) });

                var nameEntry = new StyleControls.Entry();
                nameEntry.SetValue(StyleControls.Entry.WatermarkTextProperty, "Name on Card");
                Grid.SetColumnSpan(nameEntry, 2);
                // Each validated entry binds its text two-way to a field object's Value, and its
                // IsValid and ErrorText to the same object, so validation results show beside the
                // input.
                nameEntry.SetBinding(StyleControls.Entry.TextProperty, new Binding("CreditCardPayment.NameField.Value", BindingMode.TwoWay));
                nameEntry.SetValue(StyleControls.Entry.WatermarkTextColorProperty, watermarkColor);
                nameEntry.AutomationId = "CreditCardNameOnCard";
                nameEntry.SetBinding(StyleControls.Entry.IsValidProperty, new Binding("CreditCardPayment.NameField.IsValid"));
                nameEntry.SetBinding(StyleControls.Entry.ErrorTextProperty, new Binding("CreditCardPayment.NameField.ErrorText"));
                formGrid.Children.Add(nameEntry);

                var amountEntry = new StyleControls.Entry();
                amountEntry.SetValue(StyleControls.Entry.WatermarkTextProperty, "Amount");
                Grid.SetColumn(amountEntry, 2);
                amountEntry.SetValue(StyleControls.Entry.EntryMaskProperty, EntryMask.Currency);
                amountEntry.SetBinding(StyleControls.Entry.TextProperty, new Binding("CreditCardPayment.Amount", BindingMode.TwoWay));
                // Uses a currency mask and is editable only while multi-payment is on; otherwise
                // the bound amount is shown but cannot be edited.
                amountEntry.SetBinding(StyleControls.Entry.IsEnabledProperty, new Binding("IsMultiPaymentEnabled"));
                amountEntry.SetValue(StyleControls.Entry.WatermarkTextColorProperty, watermarkColor);
                amountEntry.AutomationId = "CreditCardAmount";
                formGrid.Children.Add(amountEntry);

                var cardNumberEntry = new StyleControls.Entry();
                Grid.SetColumnSpan(cardNumberEntry, 2);
                Grid.SetRow(cardNumberEntry, 1);
                cardNumberEntry.SetBinding(StyleControls.Entry.TextProperty, new Binding("CreditCardPayment.CreditCardField.Value"));
                cardNumberEntry.WidthRequest = 1000;
                cardNumberEntry.SetValue(StyleControls.Entry.WatermarkTextProperty, "Card Number");
                cardNumberEntry.SetValue(StyleControls.Entry.EntryMaskProperty, EntryMask.CreditCard);
                // The maximum length comes from CreditCardPayment.MaxLength, so it can vary with
                // the view model, while the credit-card mask stays fixed.
                cardNumberEntry.SetBinding(StyleControls.Entry.MaxLengthProperty, new Binding("CreditCardPayment.MaxLength"));
                cardNumberEntry.SetValue(StyleControls.Entry.IconPositionProperty, IconPosition.Right);
                cardNumberEntry.SetValue(StyleControls.Entry.IconProperty, "\uF070");
                // IsPassword follows CreditCardPayment.Masked, and tapping the right-hand icon
                // runs CreditCardPayment.ChangeMaskCommand.
                cardNumberEntry.SetBinding(StyleControls.Entry.IsPasswordProperty, new Binding("CreditCardPayment.Masked"));
                cardNumberEntry.SetBinding(StyleControls.Entry.IconTapCommandProperty, new Binding("CreditCardPayment.ChangeMaskCommand"));
                cardNumberEntry.SetValue(StyleControls.Entry.IconFontFamilyProperty, "FontAwesomeSolid");
                cardNumberEntry.SetValue(StyleControls.Entry.WatermarkTextColorProperty, watermarkColor);
                cardNumberEntry.AutomationId = "CreditCardNumber";
                cardNumberEntry.SetBinding(StyleControls.Entry.IsValidProperty, new Binding("CreditCardPayment.CreditCardField.IsValid"));
                cardNumberEntry.SetBinding(StyleControls.Entry.ErrorTextProperty, new Binding("CreditCardPayment.CreditCardField.ErrorText"));

                // While Masked is false, the icon glyph is replaced. When Masked turns true again,
                // the setter is undone and the glyph set above returns.
                var unmaskedTrigger = new DataTrigger(typeof(StyleControls.Entry))
                {
                    Binding = new Binding("CreditCardPayment.Masked"),
                    Value = false,
                };
                unmaskedTrigger.Setters.Add(new Setter { Property = StyleControls.Entry.IconProperty, Value = "\uF06E" });
                cardNumberEntry.Triggers.Add(unmaskedTrigger);
                formGrid.Children.Add(cardNumberEntry);

                var expirationEntry = new StyleControls.Entry();
                // Row 2 holds expiry, security code and postal code in columns 0, 1 and 2, each
                // with 10 units of bottom padding.
                Grid.SetColumn(expirationEntry, 0);
                Grid.SetRow(expirationEntry, 2);
                expirationEntry.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(0, 0, 0, 10));
                expirationEntry.SetValue(StyleControls.Entry.EntryMaskProperty, EntryMask.ExpirationDate);
                expirationEntry.SetBinding(StyleControls.Entry.TextProperty, new Binding("CreditCardPayment.ExpirationField.Value", BindingMode.TwoWay));
                expirationEntry.SetValue(StyleControls.Entry.WatermarkTextProperty, "Expiration Date");
                expirationEntry.SetValue(StyleControls.Entry.WatermarkTextColorProperty, watermarkColor);
                expirationEntry.AutomationId = "CreditCardExpirationDate";
                expirationEntry.SetBinding(StyleControls.Entry.IsValidProperty, new Binding("CreditCardPayment.ExpirationField.IsValid"));
                expirationEntry.SetBinding(StyleControls.Entry.ErrorTextProperty, new Binding("CreditCardPayment.ExpirationField.ErrorText"));
                formGrid.Children.Add(expirationEntry);

                var securityCodeEntry = new StyleControls.Entry();
                Grid.SetColumn(securityCodeEntry, 1);
                Grid.SetRow(securityCodeEntry, 2);
                securityCodeEntry.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(0, 0, 0, 10));
                // The mask is bound to CreditCardPayment.EntryMask rather than fixed, so the view
                // model chooses it for the security code.
                securityCodeEntry.SetBinding(StyleControls.Entry.EntryMaskProperty, new Binding("CreditCardPayment.EntryMask"));
                securityCodeEntry.SetBinding(StyleControls.Entry.TextProperty, new Binding("CreditCardPayment.CodeField.Value", BindingMode.TwoWay));
                securityCodeEntry.SetValue(StyleControls.Entry.WatermarkTextProperty, "Security Code");
                // The numeric keyboard is set only on the security code and postal code entries.
                securityCodeEntry.SetValue(StyleControls.Entry.KeyboardProperty, Keyboard.Numeric);
                securityCodeEntry.SetValue(StyleControls.Entry.WatermarkTextColorProperty, watermarkColor);
                securityCodeEntry.AutomationId = "CreditCardSecurityCode";
                // Validity comes from CreditCardPayment.CvvIsValid, while the error text comes
                // from CodeField.
                securityCodeEntry.SetBinding(StyleControls.Entry.IsValidProperty, new Binding("CreditCardPayment.CvvIsValid"));
                securityCodeEntry.SetBinding(StyleControls.Entry.ErrorTextProperty, new Binding("CreditCardPayment.CodeField.ErrorText"));
                formGrid.Children.Add(securityCodeEntry);

                var zipEntry = new StyleControls.Entry();
                Grid.SetColumn(zipEntry, 2);
                Grid.SetRow(zipEntry, 2);
                zipEntry.SetValue(StyleControls.Entry.EntryMaskProperty, EntryMask.ZipCode);
                // The maximum length and watermark come from the page's BindingContext through
                // pageSource, not from the template's data.
                zipEntry.SetBinding(StyleControls.Entry.MaxLengthProperty, new Binding("BindingContext.ZipcodeMaxLength", source: pageSource));
                zipEntry.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(0, 0, 0, 10));
                zipEntry.SetBinding(StyleControls.Entry.TextProperty, new Binding("CreditCardPayment.ZipField.Value", BindingMode.TwoWay));
                zipEntry.SetValue(StyleControls.Entry.KeyboardProperty, Keyboard.Numeric);
                zipEntry.SetBinding(StyleControls.Entry.WatermarkTextProperty, new Binding("BindingContext.ZipWaterMarkText", source: pageSource));
                zipEntry.SetValue(StyleControls.Entry.WatermarkTextColorProperty, watermarkColor);
                zipEntry.AutomationId = "CreditCardZipCode";
                zipEntry.SetBinding(StyleControls.Entry.IsValidProperty, new Binding("CreditCardPayment.ZipField.IsValid"));
                zipEntry.SetBinding(StyleControls.Entry.ErrorTextProperty, new Binding("CreditCardPayment.ZipField.ErrorText"));
                formGrid.Children.Add(zipEntry);

                // Command is left unset here; only the validity trigger below supplies it.
                var payButton = new RadButton
                {
                    CommandParameter = "4",
                    AutomationId = "CreditCardPayButton",
                };
                Grid.SetRow(payButton, 3);
                Grid.SetColumnSpan(payButton, 3);
                // Shows the context's Amount; for example, 40 gives "Pay $40.00" under en-US.
                payButton.SetBinding(Button.TextProperty, new Binding("Amount", stringFormat: "Pay {0:C}"));
                // A dynamic style; trigger setters take precedence over its values while their
                // conditions hold.
                payButton.SetDynamicResource(VisualElement.StyleProperty, "PrimaryButton");

                // While CreditCardPayment.IsValid is false, the button gets a fixed background and
                // white text.
                var invalidTrigger = new DataTrigger(typeof(RadButton))
                {
                    Binding = new Binding("CreditCardPayment.IsValid"),
                    Value = false,
                };
                invalidTrigger.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.FromHex("#E2E5E7") });
                invalidTrigger.Setters.Add(new Setter { Property = Button.TextColorProperty, Value = Color.White });
                payButton.Triggers.Add(invalidTrigger);

                // The button gets its FinishCommand binding only while IsValid is true. Once
                // IsValid turns false the setter is removed, so tapping does nothing.
                var validTrigger = new DataTrigger(typeof(RadButton))
                {
                    Binding = new Binding("CreditCardPayment.IsValid"),
                    Value = true,
                };
                validTrigger.Setters.Add(new Setter { Property = Button.CommandProperty, Value = new Binding("FinishCommand") });
                payButton.Triggers.Add(validTrigger);
                // The pay button sits in row 3 of the scrolling form grid, spanning all three
                // columns, not in the root grid.
                formGrid.Children.Add(payButton);

                scrollView.Content = formGrid;
                rootGrid.Children.Add(scrollView);

                // Card reader status.
                var readerStatus = new ContentViews.ReaderStatusView
                {
                    VerticalOptions = LayoutOptions.End,
                };
                // Row 3 of the root grid, below the scroll view and aligned to the bottom.
                Grid.SetRow(readerStatus, 3);
                readerStatus.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(20, 0));
                // Visibility is Hide passed through the BooleanNegationConverter resource. That
                // resource is read from Application.Current.Resources when the view is built, so
                // the key must already be registered there.
                readerStatus.SetBinding(
                    VisualElement.IsVisibleProperty,
                    new Binding("Hide", converter: (IValueConverter)Application.Current.Resources["BooleanNegationConverter"]));
                rootGrid.Children.Add(readerStatus);

                return rootGrid;
            }
        }
    }
}
