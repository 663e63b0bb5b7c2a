/*
 * Builds the item template for sales-tag options: a row whose tap runs the context's
 * ItemTappedCommand, with a disabled checkbox bound two-way to IsSelected and a bold Name label.
 * Binding paths come from nameof on SalesTagModel, so renaming those members carries over to the
 * paths.
 */
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.ViewModels.Models;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
	public partial class Settings : BaseContentPage<SettingsViewModel>
	{
		private DataTemplate CreateSalesTagOptionTemplate()
		{
			return new DataTemplate(() =>
			{
				var tapGesture = new TapGestureRecognizer();
				tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, nameof(SalesTagModel.ItemTappedCommand));

				var row = new StackLayout
				{
					Orientation = StackOrientation.Horizontal
				};
				row.GestureRecognizers.Add(tapGesture);

				// Disabled, so the box can't be toggled directly; its check state follows
				// IsSelected.
				var checkBox = new RadCheckBox
				{
					StyleId = "SalesTagOptions",
					Style = FindStaticResource("CheckBoxStyle") as Style,
					VerticalOptions = LayoutOptions.Center,
					IsEnabled = false,
					AutomationId = "SalesTagOptionsCheckbox"
				};
				checkBox.SetBinding(RadCheckBox.IsCheckedProperty, nameof(SalesTagModel.IsSelected), BindingMode.TwoWay);
				row.Children.Add(checkBox);

				var nameLabel = new Label
				{
					VerticalTextAlignment = TextAlignment.Center,
					TextColor = Color.Black,
					FontAttributes = FontAttributes.Bold,
					FontFamily = FindStaticResource("MediumFont") as string,
					FontSize = new OnIdiom<double> { Phone = 14, Tablet = 16 },
					AutomationId = "SalesTagOptionsCheckboxLabel"
				};
				nameLabel.SetBinding(Label.TextProperty, nameof(SalesTagModel.Name));
				row.Children.Add(nameLabel);

				return new ContentView
				{
					Content = row
				};
			});
		}

		/// <summary>
		/// Searches page Resources, then application Resources, and returns null when the key is
		/// absent. The callers' as casts also give null for a value of another type, leaving that
		/// property unset.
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
