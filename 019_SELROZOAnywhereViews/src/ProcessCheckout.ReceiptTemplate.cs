/*
 * Builds the final receipt screen of checkout: a scroll view around a column FlexLayout. The
 * layout holds a summary (status icon, amount-and-status text, promo savings), the list of receipt
 * items, and a Done button bound to FinishCommand. When HasChange is true, triggers swap both the
 * icon and the label's formatted text to show the change given out of the amount tendered. Items
 * render through BindableLayout with a ReceiptItemTemplate loader. Its parentValues are the new
 * template and its enclosing views, followed by the values passed in.
 */
#pragma warning disable
using System;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views {
    public partial class ProcessCheckout : global::SELROZO.Anywhere.Common.Pages.BaseContentPage<global::SELROZO.Anywhere.ViewModels.ProcessCheckoutViewModel> {
        private sealed partial class ReceiptTemplate {
            internal object[] parentValues;
            internal ProcessCheckout root;

            /// <summary>
            /// parentValues must be set before this is called, because its Length is read when the
            /// item template chain is built.
            /// </summary>
            internal object LoadDataTemplate() {
                // Looks in the page's resources first, then in Application.Current's. The
                // application dictionary is indexed directly, so a key missing from both throws,
                // and null comes back only when Application.Current is null.
                object FindResource(string key)
                {
                    if (root != null && root.Resources != null && root.Resources.TryGetValue(key, out var value))
                        return value;
                    return Application.Current?.Resources[key];
                }

                var imageSourceConverter = new global::FFImageLoading.Forms.ImageSourceConverter();
                // The implicit conversion picks the value for the device idiom once, when the
                // template loads: 16 on phones and 21 on tablets.
                double rowFontSize = new OnIdiom<double> { Phone = 16d, Tablet = 21d };

                var scrollView = new ScrollView();
                var receiptLayout = new FlexLayout {
                    Direction = FlexDirection.Column,
                    JustifyContent = FlexJustify.Center,
                    Padding = new Thickness(20d, 10d)
                };

                var summaryView = new ContentView();
                var summaryStack = new StackLayout {
                    Padding = new Thickness(10d),
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    Spacing = 10d
                };

                var tickIcon = new global::FFImageLoading.Svg.Forms.SvgCachedImage {
                    WidthRequest = 60d,
                    HeightRequest = 60d,
                    AutomationId = "ReceiptTickIcon"
                };
                // complete.svg is the default icon; the trigger below swaps it only while
                // HasChange is true.
                tickIcon.SetValue(global::FFImageLoading.Forms.CachedImage.SourceProperty, imageSourceConverter.ConvertFromInvariantString("resource://SELROZO.Anywhere.Views.Svgs.complete.svg"));
                var changeIconTrigger = new DataTrigger(typeof(global::FFImageLoading.Svg.Forms.SvgCachedImage)) {
                    Binding = new Binding("HasChange"),
                    Value = "True"
                };
                changeIconTrigger.Setters.Add(new Setter {
                    Property = global::FFImageLoading.Forms.CachedImage.SourceProperty,
                    Value = imageSourceConverter.ConvertFromInvariantString("resource://SELROZO.Anywhere.Views.Svgs.changecomplete.svg")
                });
                tickIcon.Triggers.Add(changeIconTrigger);
                summaryStack.Children.Add(tickIcon);

                var paymentLabel = new Label {
                    FontSize = 30d,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                    FontFamily = "RobotoMedium",
                    AutomationId = "CartAmountAndPaymentCompleteLabel"
                };
                var paymentText = new FormattedString();
                var amountSpan = new Span();
                // By default the label shows the converted amount, then "Payment Complete" on the
                // next line.
                amountSpan.SetBinding(Span.TextProperty, new Binding("Amount", converter: (IValueConverter)FindResource("CurrencyConverter")));
                paymentText.Spans.Add(amountSpan);
                paymentText.Spans.Add(new Span { Text = "\nPayment Complete" });
                paymentLabel.FormattedText = paymentText;

                // This is the alternate text used when HasChange is true. The converter runs
                // before stringFormat, so if CurrencyConverter renders 5 as "$5.00" and 20 as
                // "$20.00", the second line reads "$5.00 change out of $20.00".
                var changeText = new FormattedString();
                changeText.Spans.Add(new Span { Text = "Payment Complete" });
                changeText.Spans.Add(new Span { Text = "\n" });
                // FromRgba with integer arguments gives alpha 20 out of 255, a faint tint of the
                // same green used for the text.
                var changeSpan = new Span {
                    TextColor = Color.FromRgb(0, 182, 83),
                    BackgroundColor = Color.FromRgba(0, 182, 83, 20)
                };
                changeSpan.SetBinding(Span.TextProperty, new Binding("Change", converter: (IValueConverter)FindResource("CurrencyConverter"), stringFormat: "{0} change"));
                changeText.Spans.Add(changeSpan);
                changeText.Spans.Add(new Span { Text = " out of " });
                var outOfSpan = new Span();
                outOfSpan.SetBinding(Span.TextProperty, new Binding("OutOf", converter: (IValueConverter)FindResource("CurrencyConverter")));
                changeText.Spans.Add(outOfSpan);
                var changeTrigger = new DataTrigger(typeof(Label)) {
                    Binding = new Binding("HasChange"),
                    Value = "True"
                };
                // While the trigger is active it replaces FormattedText with changeText, and when
                // HasChange turns false paymentText comes back.
                changeTrigger.Setters.Add(new Setter { Property = Label.FormattedTextProperty, Value = changeText });
                paymentLabel.Triggers.Add(changeTrigger);
                summaryStack.Children.Add(paymentLabel);

                // The negative horizontal margin pulls the promo rows 20 units outward on each
                // side. The whole block shows only when IsPromoCodeApplied is true.
                var promoStack = new StackLayout {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Spacing = 10d,
                    Margin = new Thickness(-20d, 0d)
                };
                promoStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsPromoCodeApplied"));

                var savingsRow = new StackLayout { Orientation = StackOrientation.Horizontal };
                savingsRow.Children.Add(new Label {
                    Text = "Total Savings:",
                    FontSize = rowFontSize,
                    TextColor = Color.Black,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    AutomationId = "ReceiptTotalSavingsLabel"
                });
                var savingsAmount = new Label {
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    FontSize = rowFontSize,
                    TextColor = Color.Black,
                    AutomationId = "ReceiptTotalSavingsAmount"
                };
                // {0:C} formats TotalSavings as currency for the current culture.
                savingsAmount.SetBinding(Label.TextProperty, new Binding("TotalSavings", stringFormat: "{0:C}"));
                savingsRow.Children.Add(savingsAmount);
                promoStack.Children.Add(savingsRow);

                var couponRow = new StackLayout { Orientation = StackOrientation.Horizontal };
                couponRow.Children.Add(new Label {
                    Text = "Coupon Code Used:",
                    FontSize = rowFontSize,
                    TextColor = Color.Black,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    AutomationId = "ReceiptCouponCodeUsedLabel"
                });
                var couponCode = new Label {
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    FontSize = rowFontSize,
                    TextColor = Color.Black,
                    AutomationId = "ReceiptCouponCodeUsed"
                };
                couponCode.SetBinding(Label.TextProperty, new Binding("PromoCode"));
                couponRow.Children.Add(couponCode);
                promoStack.Children.Add(couponRow);

                summaryStack.Children.Add(promoStack);
                summaryView.Content = summaryStack;
                receiptLayout.Children.Add(summaryView);

                var itemsStack = new StackLayout { Spacing = 5d };
                // Grow 1 lets the item list take any leftover column height, which keeps the Done
                // button below it.
                FlexLayout.SetGrow(itemsStack, 1f);
                itemsStack.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("Items"));
                var itemTemplateLoader = new ReceiptItemTemplate();
                var itemTemplate = new DataTemplate(itemTemplateLoader.LoadDataTemplate);
                // The order is [itemTemplate, itemsStack, receiptLayout, scrollView, then the
                // incoming parentValues]. For example, one incoming value gives an array of 5.
                var templateParents = new object[parentValues.Length + 4];
                Array.Copy(parentValues, 0, templateParents, 4, parentValues.Length);
                templateParents[0] = itemTemplate;
                templateParents[1] = itemsStack;
                templateParents[2] = receiptLayout;
                templateParents[3] = scrollView;
                itemTemplateLoader.parentValues = templateParents;
                // root is assigned before SetItemTemplate, because each item load calls through
                // root.
                itemTemplateLoader.root = root;
                BindableLayout.SetItemTemplate(itemsStack, itemTemplate);
                receiptLayout.Children.Add(itemsStack);

                var doneStack = new StackLayout {
                    HorizontalOptions = LayoutOptions.Center,
                    Padding = new Thickness(0d, 0d, 0d, 10d)
                };
                var doneButton = new global::Telerik.XamarinForms.Input.RadButton {
                    // The style is resolved with FindResource, so "PrimaryButton" must exist in
                    // the page's or the application's resources.
                    Style = (Style)FindResource("PrimaryButton"),
                    HorizontalOptions = LayoutOptions.Center,
                    Text = "Done",
                    AutomationId = "ReceiptDoneButton"
                };
                doneButton.SetBinding(Button.CommandProperty, new Binding("FinishCommand"));
                doneStack.Children.Add(doneButton);
                receiptLayout.Children.Add(doneStack);

                // The ScrollView is the returned root, so a long item list scrolls together with
                // the summary and the Done button.
                scrollView.Content = receiptLayout;
                return scrollView;
            }
        }
    }
}
