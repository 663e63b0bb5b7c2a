/*
 * Builds the view for a multi-select web-form field: a caption with a required-field asterisk, and
 * a bordered RadListView of checkbox items beside it in a two-column grid. The whole block is
 * shown or hidden through a multi-binding. Styles and colors are looked up first in root's
 * resources and then in the application's. List and border heights depend on platform and device
 * idiom.
 */
using Telerik.XamarinForms.DataControls;
using Telerik.XamarinForms.DataControls.ListView;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.ContentViews
{
	public partial class ProductDetailContentView : ContentView
	{
		private sealed partial class MultiCheckBoxFieldTemplate
		{
			/// <summary>
			/// Creates a new control tree on each call. The binding context must supply Label,
			/// IsRequired, MultiCheckboxItems, Display and Options.
			/// </summary>
			internal object LoadDataTemplate()
			{
				var fieldLabel = new Label();
				fieldLabel.SetBinding(Label.TextProperty, "Label");
				fieldLabel.Style = (Style)FindResource("FieldLabel");
				fieldLabel.AutomationId = "WebFormMultiCheckBoxAndMultiListBoxLabel";

				var requiredIcon = new Label
				{
					AutomationId = "WebFormMultiCheckBoxAndMultiListBoxRequiredIcon",
					Text = "*",
					TextColor = Color.Red
				};
				requiredIcon.Style = (Style)FindResource("FieldLabel");
				// The red asterisk is visible only while IsRequired is true.
				requiredIcon.SetBinding(VisualElement.IsVisibleProperty, "IsRequired");

				var labelLayout = new StackLayout
				{
					Orientation = StackOrientation.Horizontal,
					VerticalOptions = LayoutOptions.End
				};
				labelLayout.Children.Add(fieldLabel);
				labelLayout.Children.Add(requiredIcon);

				var listView = new RadListView();
				listView.SetBinding(RadListView.ItemsSourceProperty, "MultiCheckboxItems");
				listView.BackgroundColor = Color.White;
				listView.HeightRequest = GetHeightRequest(100d, 130d, 200d);
				listView.AutomationId = "WebFormMultiCheckboxAndMultiListbox";

				var itemTemplate = new MultiCheckBoxItemTemplate();
				// Every list item is built by calling LoadDataTemplate on this one shared
				// MultiCheckBoxItemTemplate instance.
				listView.SetValue(RadListView.ItemTemplateProperty, new DataTemplate(itemTemplate.LoadDataTemplate));

				var itemStyle = new ListViewItemStyle();
				itemStyle.SetValue(ItemStyle.BackgroundColorProperty, Color.Transparent);
				itemStyle.SetValue(ItemStyle.BorderWidthProperty, 0d);
				listView.SetValue(RadListView.ItemStyleProperty, itemStyle);

				var border = new RadBorder();
				// The label layout stays in column 0, so the 4:6 star widths give it 40% of the
				// row and the list 60%.
				Grid.SetColumn(border, 1);
				border.BorderColor = (Color)FindResource("LightGrayColor");
				border.HeightRequest = GetHeightRequest(100d, 130d, 200d);
				border.Content = listView;

				var grid = new Grid
				{
					RowDefinitions =
					{
						new RowDefinition { Height = GridLength.Auto },
						new RowDefinition { Height = new GridLength(1) }
					},
					ColumnDefinitions =
					{
						new ColumnDefinition { Width = new GridLength(4, GridUnitType.Star) },
						new ColumnDefinition { Width = new GridLength(6, GridUnitType.Star) }
					}
				};
				grid.Children.Add(labelLayout);
				grid.Children.Add(border);

				var fieldLayout = new StackLayout { Padding = new Thickness(5d) };
				// The converter turns the Display and Options values into the field's visibility.
				fieldLayout.SetBinding(VisualElement.IsVisibleProperty, new MultiBinding
				{
					Converter = (IMultiValueConverter)FindResource("WebFormVisibilityConverter"),
					Bindings =
					{
						new Binding("Display"),
						new Binding("Options")
					}
				});
				fieldLayout.Children.Add(grid);

				var content = new ContentView();
				content.Content = fieldLayout;
				return content;
			}

			private object FindResource(string key)
			{
				// A key found in root's resources takes precedence over the application-wide one.
				if (root != null && root.Resources != null && root.Resources.TryGetValue(key, out var value))
					return value;
				return Application.Current.Resources[key];
			}

			private static double GetHeightRequest(double iOSPhone, double androidPhone, double tablet)
			{
				double phone;
				// For example, an Android phone gets 130 and an iOS tablet gets 200. On any other
				// platform, -1 (the Xamarin default, meaning no explicit height) is returned for
				// every idiom.
				if (Device.RuntimePlatform == Device.iOS)
					phone = iOSPhone;
				else if (Device.RuntimePlatform == Device.Android)
					phone = androidPhone;
				else
					return -1d;

				switch (Device.Idiom)
				{
					case TargetIdiom.Phone:
						return phone;
					case TargetIdiom.Tablet:
						return tablet;
					default:
						return -1d;
				}
			}
		}
	}
}
