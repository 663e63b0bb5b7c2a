/*
 * Builds one row of the grade filter list in the phone view, with the same shape as the category
 * rows. A ListViewTemplateCell holds a bordered grid, with FilterName on the left and a check icon
 * on the right. DataTriggers on IsSelected change the border, background, name color and icon
 * visibility. Resources come from this class's own FindResource over parentValues and then the
 * application. A missing key throws instead of returning null. parentValues must be set before
 * LoadDataTemplate runs.
 */
using System.Collections.Generic;
using Telerik.XamarinForms.DataControls.ListView;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.ContentViews
{
	public partial class ProductsPhoneView : ContentView
	{
		private sealed partial class GradeFilterItemTemplate
		{
			/// <summary>
			/// Enclosing objects supplied by the creator, searched in order for resources. Must not
			/// be null, since FindResource iterates it directly.
			/// </summary>
			internal object[] parentValues;

			internal object LoadDataTemplate()
			{
				var cell = new ListViewTemplateCell();

				var border = new RadBorder
				{
					BorderColor = Color.FromHex("#E2E2E2"),
					BorderThickness = new Thickness(0, 0, 0, 1)
				};
				var borderSelectedTrigger = new DataTrigger(typeof(RadBorder))
				{
					Binding = new Binding("IsSelected"),
					Value = "true"
				};
				// Only the selected row gets this border color.
				borderSelectedTrigger.Setters.Add(new Setter
				{
					Property = RadBorder.BorderColorProperty,
					Value = Color.FromHex("#9ad2fc")
				});
				border.Triggers.Add(borderSelectedTrigger);

				var grid = new Grid
				{
					BackgroundColor = Color.White,
					Padding = new Thickness(10, 15, 10, 15),
					VerticalOptions = LayoutOptions.FillAndExpand,
					HorizontalOptions = LayoutOptions.FillAndExpand
				};
				var gridSelectedTrigger = new DataTrigger(typeof(Grid))
				{
					Binding = new Binding("IsSelected"),
					Value = "true"
				};
				gridSelectedTrigger.Setters.Add(new Setter
				{
					Property = VisualElement.BackgroundColorProperty,
					Value = Color.FromHex("#E5EDF5")
				});
				grid.Triggers.Add(gridSelectedTrigger);
				// Column 0 takes the remaining width for the name; column 1 is sized to fit the
				// icon.
				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

				var filterNameLabel = new Label();
				filterNameLabel.SetBinding(Label.TextProperty, "FilterName");
				filterNameLabel.VerticalTextAlignment = TextAlignment.Center;
				filterNameLabel.HorizontalOptions = LayoutOptions.StartAndExpand;
				filterNameLabel.VerticalOptions = LayoutOptions.Center;
				filterNameLabel.TextColor = Color.Black;
				filterNameLabel.LineBreakMode = LineBreakMode.WordWrap;
				// MediumFont must be an OnPlatform<string>; its conversion to string yields the
				// current platform's value. A resource of another type makes the first cast throw.
				filterNameLabel.FontFamily = (string)(OnPlatform<string>)FindResource("MediumFont");
				filterNameLabel.FontAttributes = FontAttributes.Bold;
				filterNameLabel.FontSize = 14;
				filterNameLabel.AutomationId = "ProductSideDrawerFilterName";
				var nameSelectedTrigger = new DataTrigger(typeof(Label))
				{
					Binding = new Binding("IsSelected"),
					Value = "true"
				};
				// The value is passed uncast here; the icon below unboxes the same key as a Color.
				nameSelectedTrigger.Setters.Add(new Setter
				{
					Property = Label.TextColorProperty,
					Value = FindResource("PrimaryBlueColor")
				});
				filterNameLabel.Triggers.Add(nameSelectedTrigger);
				grid.Children.Add(filterNameLabel);

				// A single character that relies on the IconsFont family set below to render as an
				// icon.
				var selectIconLabel = new Label
				{
					Text = "\uF00C"
				};
				Grid.SetColumn(selectIconLabel, 1);
				selectIconLabel.FontFamily = (string)(OnPlatform<string>)FindResource("IconsFont");
				selectIconLabel.VerticalTextAlignment = TextAlignment.Center;
				selectIconLabel.HorizontalOptions = LayoutOptions.End;
				selectIconLabel.VerticalOptions = LayoutOptions.Center;
				// PrimaryBlueColor must be a Color, because it is unboxed directly.
				selectIconLabel.TextColor = (Color)FindResource("PrimaryBlueColor");
				// Hidden by default; the trigger below shows it only on the selected row.
				selectIconLabel.IsVisible = false;
				selectIconLabel.FontSize = 13;
				selectIconLabel.AutomationId = "ProductSideDrawerFilterSelectIcon";
				var iconSelectedTrigger = new DataTrigger(typeof(Label))
				{
					Binding = new Binding("IsSelected"),
					Value = "true"
				};
				iconSelectedTrigger.Setters.Add(new Setter
				{
					Property = VisualElement.IsVisibleProperty,
					Value = true
				});
				selectIconLabel.Triggers.Add(iconSelectedTrigger);
				grid.Children.Add(selectIconLabel);

				border.Content = grid;
				// The cell's View is the border, so the border triggers apply to the whole row.
				cell.View = border;
				return cell;
			}

			/// <summary>
			/// Checks each entry of parentValues in order, skipping anything that is not a
			/// VisualElement, and returns the first hit. Parent chains are not walked; only the
			/// listed objects count. For example, if both listView and page in parentValues define
			/// MediumFont, listView's value wins.
			/// </summary>
			private object FindResource(string key)
			{
				foreach (object parent in parentValues)
				{
					if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out object value))
					{
						return value;
					}
				}
				// With no current application, or no match there either, KeyNotFoundException is
				// thrown with the key in its message. Nothing here catches it, so building the row
				// fails.
				if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out object applicationValue))
				{
					return applicationValue;
				}
				throw new KeyNotFoundException("StaticResource not found for key " + key);
			}
		}
	}
}
