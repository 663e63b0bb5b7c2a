/*
 * Builds the row template for a list of checks: each row is a grid holding a checkbox, the check
 * number and the amount, bound to that row's item by property name.
 */
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views
{
	public partial class EndOfDayReconciliation : BaseContentPage<EndOfDayReconciliationViewModel>
	{
		private static DataTemplate CreateCheckDetailsTemplate()
		{
			// The template calls the loader each time it makes a row, so every row gets its own
			// grid whose bindings resolve against its own item.
			return new DataTemplate(LoadCheckDetailsTemplate);
		}

		private static object LoadCheckDetailsTemplate()
		{
			// Star widths 2:6:4 split the row into 1/6, 1/2 and 1/3; a 360-unit row gives 60, 180
			// and 120.
			var grid = new Grid
			{
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) },
					new ColumnDefinition { Width = new GridLength(6, GridUnitType.Star) },
					new ColumnDefinition { Width = new GridLength(4, GridUnitType.Star) }
				},
				HeightRequest = 40.0
			};

			var radCheckBox = new RadCheckBox();
			// TwoWay writes a tap on the checkbox back to the item's IsActive.
			radCheckBox.SetBinding(RadCheckBox.IsCheckedProperty, new Binding("IsActive", BindingMode.TwoWay));
			radCheckBox.SetValue(RadCheckBox.UncheckedColorProperty, Color.FromHex("#141414"));
			radCheckBox.SetValue(RadCheckBox.CheckedColorProperty, Color.FromHex("#141001"));
			radCheckBox.HorizontalOptions = LayoutOptions.CenterAndExpand;
			radCheckBox.VerticalOptions = LayoutOptions.CenterAndExpand;
			// Without a SetColumn call the checkbox stays in column 0.
			grid.Children.Add(radCheckBox);

			var label = new Label();
			label.SetBinding(Label.TextProperty, new Binding("CheckNumber"));
			label.HorizontalOptions = LayoutOptions.StartAndExpand;
			Grid.SetColumn(label, 1);
			label.TextColor = Color.FromHex("#141414");
			label.FontSize = 16.0;
			label.VerticalOptions = LayoutOptions.CenterAndExpand;
			grid.Children.Add(label);

			var label2 = new Label();
			// "{0:C}" uses the current culture's currency format, so 12.5 shows as "$12.50" under
			// en-US.
			label2.SetBinding(Label.TextProperty, new Binding("Amount", stringFormat: "{0:C}"));
			Grid.SetColumn(label2, 2);
			label2.Margin = new Thickness(10.0, 0.0);
			label2.TextColor = Color.FromHex("#141414");
			label2.FontSize = 16.0;
			label2.HorizontalOptions = LayoutOptions.StartAndExpand;
			label2.VerticalOptions = LayoutOptions.CenterAndExpand;
			grid.Children.Add(label2);

			return grid;
		}
	}
}
