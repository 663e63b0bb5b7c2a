/*
 * Builds the cash payment view in code: a header with a back button, title and cart total; a
 * banner showing how much will remain due; and a grid holding two bound amount lists above the pay
 * button. Every binding is a path against the inherited binding context, named after CashHandler
 * members. LoadDataTemplate gives each nested item template a longer parent chain through
 * PrependParents. FindStaticResource walks that chain, then the application resources, to resolve
 * style keys once at build time. Both methods read parentValues, so it must be assigned before
 * LoadDataTemplate runs.
 */
using System.Collections.Generic;

using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.ViewModels.Models.Checkout;

using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views
{
	public partial class ProcessCheckout : BaseContentPage<ProcessCheckoutViewModel>
	{
		private sealed partial class CashPaymentTemplate
		{
			/// <summary>
			/// Ancestors of this template, nearest first; FindStaticResource searches them, and
			/// PrependParents appends them after the new elements.
			/// </summary>
			internal object[] parentValues;
			internal ProcessCheckout root;

			internal object LoadDataTemplate()
			{
				// Rows are a 50-unit header, the remaining-due banner, then the amount lists and
				// pay button. The header border takes row 0 by default because no row is set on
				// it.
				var payWithCashGrid = new Grid
				{
					RowDefinitions =
					{
						new RowDefinition { Height = 50 },
						new RowDefinition { Height = GridLength.Auto },
						new RowDefinition { Height = GridLength.Auto },
					},
					Padding = new Thickness(0, 10),
					RowSpacing = 10,
					BackgroundColor = Color.Transparent,
				};

				var headerBorder = new RadBorder
				{
					BorderColor = Color.FromHex("#E2E9ED"),
					BackgroundColor = Color.Transparent,
					BorderThickness = new Thickness(0, 0, 0, 1),
				};

				var flexLayout = new FlexLayout
				{
					AlignItems = FlexAlignItems.Start,
					Padding = new Thickness(10),
					BackgroundColor = Color.Transparent,
					JustifyContent = FlexJustify.SpaceBetween,
				};

				var backButton = new RadButton
				{
					Text = "\uF060",
					TextColor = Color.Black,
					FontSize = 18,
					BackgroundColor = Color.Transparent,
					CommandParameter = "0",
					Margin = new Thickness(0, -2, 0, 0),
					VerticalContentAlignment = TextAlignment.Start,
					FontFamily = "FontAwesomeSolid",
					AutomationId = "CashNavigateBack",
				};
				// Bound directly to the same FinishCommand as the pay button, so going back does
				// not depend on IsValid; it passes "0" where the pay button passes "4".
				backButton.SetBinding(Button.CommandProperty, nameof(CashHandler.FinishCommand));
				flexLayout.Children.Add(backButton);

				flexLayout.Children.Add(new Label
				{
					Text = "Cash",
					VerticalTextAlignment = TextAlignment.Center,
					HorizontalTextAlignment = TextAlignment.Center,
					HorizontalOptions = LayoutOptions.Center,
					FontFamily = "RobotoBold",
					AutomationId = "CashHeaderLabel",
				});

				var cashCountStack = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 10 };

				cashCountStack.Children.Add(new Label
				{
					Text = "\uF07A",
					Margin = new Thickness(0, 2, 0, 0),
					TextColor = (Color)FindStaticResource("PrimaryTextColor"),
					FontFamily = "FontAwesomeRegular",
					AutomationId = "CashCartIcon",
				});

				var cashAmount = new Label
				{
					TextColor = (Color)FindStaticResource("PrimaryTextColor"),
					FontFamily = "RobotoMedium",
					AutomationId = "CashCartAmount",
				};
				cashAmount.SetBinding(Label.TextProperty, nameof(CashHandler.Amount), stringFormat: "{0:C}");
				cashCountStack.Children.Add(cashAmount);

				flexLayout.Children.Add(cashCountStack);
				headerBorder.Content = flexLayout;
				payWithCashGrid.Children.Add(headerBorder);

				var remainingContent = new RadBorder { BackgroundColor = Color.FromHex("#F6F9FC") };
				// Shown only while IsMultiPaymentEnabled is true.
				remainingContent.SetBinding(VisualElement.IsVisibleProperty, nameof(CashHandler.IsMultiPaymentEnabled));
				Grid.SetRow(remainingContent, 1);

				var remainingSpan = new Span { FontAttributes = FontAttributes.Bold };
				remainingSpan.SetBinding(Span.TextProperty, nameof(CashHandler.Remaining), stringFormat: "{0:C}");

				var totalSpan = new Span { FontAttributes = FontAttributes.Bold };
				totalSpan.SetBinding(Span.TextProperty, nameof(CashHandler.Amount), stringFormat: "{0:C}");

				// Reads as remaining of total; for example, Remaining 12.5 and Amount 40 show
				// "$12.50 of $40.00 will remain due" under en-US.
				remainingContent.Content = new Label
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
							totalSpan,
							new Span { Text = " will remain due" },
						},
					},
				};
				payWithCashGrid.Children.Add(remainingContent);

				// The two star rows split the spare height evenly between the specialized list in
				// row 0 and the regular list in row 1. The pay button's Auto row 2 takes only what
				// the button needs.
				var amountsGrid = new Grid
				{
					RowDefinitions =
					{
						new RowDefinition { Height = GridLength.Star },
						new RowDefinition { Height = GridLength.Star },
						new RowDefinition { Height = GridLength.Auto },
					},
					Padding = new Thickness(75, 0),
					RowSpacing = 20,
					VerticalOptions = LayoutOptions.StartAndExpand,
					HorizontalOptions = LayoutOptions.CenterAndExpand,
				};
				Grid.SetRow(amountsGrid, 2);

				var specializedAmountsStack = new StackLayout();
				specializedAmountsStack.SetBinding(BindableLayout.ItemsSourceProperty, nameof(CashHandler.SpecializedAmounts));
				// Each nested template gets the same page root and a parent chain that starts with
				// its own DataTemplate and container. Resources on nearer elements are therefore
				// found before those on this template's ancestors.
				var specializedAmountTemplate = new SpecializedAmountTemplate { root = root };
				// The layout calls LoadDataTemplate on this one shared instance for each item it
				// creates from SpecializedAmounts.
				var specializedAmountDataTemplate = new DataTemplate(specializedAmountTemplate.LoadDataTemplate);
				specializedAmountTemplate.parentValues = PrependParents(specializedAmountDataTemplate, specializedAmountsStack, amountsGrid, payWithCashGrid);
				BindableLayout.SetItemTemplate(specializedAmountsStack, specializedAmountDataTemplate);
				amountsGrid.Children.Add(specializedAmountsStack);

				var amountStack = new FlexLayout
				{
					AlignItems = FlexAlignItems.Center,
					JustifyContent = FlexJustify.SpaceBetween,
				};
				amountStack.SetBinding(BindableLayout.ItemsSourceProperty, nameof(CashHandler.Amounts));
				Grid.SetRow(amountStack, 1);
				var amountTemplate = new AmountTemplate { root = root };
				var amountDataTemplate = new DataTemplate(amountTemplate.LoadDataTemplate);
				amountTemplate.parentValues = PrependParents(amountDataTemplate, amountStack, amountsGrid, payWithCashGrid);
				BindableLayout.SetItemTemplate(amountStack, amountDataTemplate);
				amountsGrid.Children.Add(amountStack);

				// The style is looked up once here through FindStaticResource, so a later
				// replacement of the PrimaryButton resource is not picked up. The check and card
				// views instead use a dynamic resource.
				var finishCashButton = new RadButton
				{
					Style = (Xamarin.Forms.Style)FindStaticResource("PrimaryButton"),
					WidthRequest = 264,
					HeightRequest = 58,
					Margin = new Thickness(30, 0),
					Padding = new Thickness(0, 20),
					CommandParameter = "4",
					AutomationId = "CashPayButton",
				};
				Grid.SetRow(finishCashButton, 2);
				finishCashButton.SetBinding(Button.TextProperty, "CashPayment.Amount", stringFormat: "Pay {0:C}");
				finishCashButton.SetBinding(Button.CommandProperty, nameof(CashHandler.FinishCommand));
				// Disabled while IsValid is false; the trigger below also sets a fixed background
				// and white text in that state.
				finishCashButton.SetBinding(VisualElement.IsEnabledProperty, nameof(CashHandler.IsValid));

				var invalidTrigger = new DataTrigger(typeof(RadButton)) { Binding = new Binding(nameof(CashHandler.IsValid)), Value = "False" };
				invalidTrigger.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.FromHex("#E2E5E7") });
				invalidTrigger.Setters.Add(new Setter { Property = Button.TextColorProperty, Value = Color.White });
				finishCashButton.Triggers.Add(invalidTrigger);

				// Applies the FinishCommand binding as a setter while IsValid matches "True".
				// Command is also bound directly above, so the button's command does not depend on
				// this trigger alone.
				var validTrigger = new DataTrigger(typeof(RadButton)) { Binding = new Binding(nameof(CashHandler.IsValid)), Value = "True" };
				validTrigger.Setters.Add(new Setter { Property = Button.CommandProperty, Value = new Binding(nameof(CashHandler.FinishCommand)) });
				finishCashButton.Triggers.Add(validTrigger);

				amountsGrid.Children.Add(finishCashButton);
				payWithCashGrid.Children.Add(amountsGrid);

				return payWithCashGrid;
			}

			/// <summary>
			/// Returns the new elements followed by the current chain. For example, four elements
			/// plus a two-item parentValues give a six-item array, with the elements at 0–3 and the
			/// old parents at 4–5.
			/// </summary>
			private object[] PrependParents(params object[] elements)
			{
				var values = new object[elements.Length + parentValues.Length];
				elements.CopyTo(values, 0);
				parentValues.CopyTo(values, elements.Length);
				return values;
			}

			/// <summary>
			/// Checks each VisualElement in parentValues in order, skipping entries such as
			/// DataTemplates that are not visual elements, then the application dictionary. A
			/// missing key throws KeyNotFoundException, so a mistyped style key fails when the view
			/// is built.
			/// </summary>
			private object FindStaticResource(string key)
			{
				foreach (var parent in parentValues)
				{
					if (parent is VisualElement element && element.Resources.TryGetValue(key, out var value))
					{
						return value;
					}
				}

				// With no running Application, only the parent chain is searched before the
				// exception is thrown.
				if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var applicationValue))
				{
					return applicationValue;
				}

				throw new KeyNotFoundException($"StaticResource not found for key {key}");
			}
		}
	}
}
