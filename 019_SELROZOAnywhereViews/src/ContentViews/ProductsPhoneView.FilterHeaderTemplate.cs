/*
 * Builds the control template for a filter tab header in the phone view. A white stack holds a
 * centered caption from the templated control's Text and a 3-unit underline, framed by a RadBorder
 * that has only a right edge. When the control's IsSelected is true, two DataTriggers turn the
 * caption and the underline PrimaryBlueColor. FindStaticResource reads this view's Resources, then
 * the application's, and returns null when neither holds the key.
 */
using SELROZO.Anywhere.ViewModels;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.ContentViews
{
	public partial class ProductsPhoneView : ContentView
	{
		/// <summary>
		/// Each templated control gets a fresh tree from this factory.
		/// </summary>
		private ControlTemplate CreateFilterHeaderTemplate()
		{
			return new ControlTemplate(() =>
			{
				var grid = new Grid
				{
					RowSpacing = 0,
					ColumnSpacing = 0
				};
				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

				// Only the right edge has width, so adjacent headers are separated by a single
				// one-unit line.
				var border = new RadBorder
				{
					BorderColor = Color.FromRgb(226, 226, 226),
					BorderThickness = new Thickness(0, 0, 1, 0)
				};

				var stack = new StackLayout
				{
					BackgroundColor = Color.White,
					HorizontalOptions = LayoutOptions.FillAndExpand
				};

				var headerLabel = new Label();
				headerLabel.SetBinding(Label.TextProperty, new TemplateBinding("Text"));
				headerLabel.TextColor = Color.FromRgb(129, 129, 129);
				headerLabel.HorizontalTextAlignment = TextAlignment.Center;
				headerLabel.VerticalTextAlignment = TextAlignment.Center;
				// Only phones (14) and tablets (21) get an explicit size; other idioms keep the
				// default.
				if (Device.Idiom == TargetIdiom.Phone)
				{
					headerLabel.FontSize = 14;
				}
				else if (Device.Idiom == TargetIdiom.Tablet)
				{
					headerLabel.FontSize = 21;
				}
				headerLabel.FontFamily = (string)FindStaticResource("MediumFont");
				headerLabel.Margin = new Thickness(0, 10, 0, 5);
				headerLabel.AutomationId = "PhoneFilterDrawerHeaderLabel";

				// TemplateBinding reads IsSelected from the templated control, not from a
				// BindingContext; the trigger compares against the boolean true.
				var labelTrigger = new DataTrigger(typeof(Label))
				{
					Binding = new TemplateBinding("IsSelected"),
					Value = true
				};
				labelTrigger.Setters.Add(new Setter
				{
					Property = Label.TextColorProperty,
					Value = FindStaticResource("PrimaryBlueColor")
				});
				headerLabel.Triggers.Add(labelTrigger);
				stack.Children.Add(headerLabel);

				// The underline is gray and anchored at the bottom by default; the trigger below
				// recolors it.
				var underline = new BoxView
				{
					BackgroundColor = Color.FromRgb(226, 226, 226),
					VerticalOptions = LayoutOptions.End,
					HorizontalOptions = LayoutOptions.Fill,
					HeightRequest = 3,
					AutomationId = "GrayColorLines"
				};

				var underlineTrigger = new DataTrigger(typeof(BoxView))
				{
					Binding = new TemplateBinding("IsSelected"),
					Value = true
				};
				underlineTrigger.Setters.Add(new Setter
				{
					Property = VisualElement.BackgroundColorProperty,
					Value = FindStaticResource("PrimaryBlueColor")
				});
				underline.Triggers.Add(underlineTrigger);
				stack.Children.Add(underline);

				border.Content = stack;
				grid.Children.Add(border);
				return grid;
			});
		}

		/// <summary>
		/// Searches this view's dictionary, then the application's; parent elements are not
		/// searched, and a miss returns null to the caller.
		/// </summary>
		private object FindStaticResource(string key)
		{
			if (Resources != null && Resources.TryGetValue(key, out var value))
			{
				return value;
			}
			if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
			{
				return value;
			}
			return null;
		}
	}
}
