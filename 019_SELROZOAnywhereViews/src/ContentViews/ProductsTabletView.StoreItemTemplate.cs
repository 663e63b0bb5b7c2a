/*
 * Builds one list row for a store entry with the same layout as the grade filter rows. It is a
 * bottom-bordered white grid with a wrapping store name and a select icon on the right, each
 * changed by a DataTrigger on IsSelected. Fonts and colours are set as dynamic resources instead
 * of being looked up once. They resolve through the element's resource chain and follow later
 * changes to those resources, so no parent list is kept.
 */
using Telerik.XamarinForms.DataControls.ListView;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace SELROZO.Anywhere.Views.ContentViews
{
	public partial class ProductsTabletView : ContentView
	{
		private sealed partial class StoreItemTemplate
		{
			internal object LoadDataTemplate()
			{
				ListViewTemplateCell cell = new ListViewTemplateCell();

				// 0.886274516582489 is 226/255, so this border colour is #E2E2E2, as in the grade
				// filter rows. The colours below likewise work out to #9ad2fc and #E5EDF5.
				RadBorder border = new RadBorder
				{
					BorderColor = new Color(0.886274516582489, 0.886274516582489, 0.886274516582489, 1d),
					BorderThickness = new Thickness(0d, 0d, 0d, 1d)
				};
				// While IsSelected matches Value the setter applies. When it stops matching, the
				// property goes back to its previous value.
				DataTrigger borderTrigger = new DataTrigger(typeof(RadBorder))
				{
					Binding = new Binding("IsSelected"),
					Value = "true"
				};
				borderTrigger.Setters.Add(new Setter
				{
					Property = RadBorder.BorderColorProperty,
					Value = new Color(0.6039215922355652, 0.8235294222831726, 0.9882352948188782, 1d)
				});
				border.Triggers.Add(borderTrigger);

				Grid grid = new Grid
				{
					BackgroundColor = Color.White,
					Padding = new Thickness(10d, 25d, 10d, 25d),
					VerticalOptions = LayoutOptions.FillAndExpand,
					HorizontalOptions = LayoutOptions.FillAndExpand
				};
				DataTrigger gridTrigger = new DataTrigger(typeof(Grid))
				{
					Binding = new Binding("IsSelected"),
					Value = "true"
				};
				gridTrigger.Setters.Add(new Setter
				{
					Property = VisualElement.BackgroundColorProperty,
					Value = new Color(0.8980392217636108, 0.929411768913269, 0.9607843160629272, 1d)
				});
				grid.Triggers.Add(gridTrigger);
				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

				Label storeNameLabel = new Label
				{
					VerticalTextAlignment = TextAlignment.Center,
					HorizontalOptions = LayoutOptions.StartAndExpand,
					VerticalOptions = LayoutOptions.Center,
					TextColor = Color.Black
				};
				storeNameLabel.SetBinding(Label.TextProperty, "StoreName");
				// Because it is a dynamic resource, the font follows a change to MediumFont even
				// after the row exists.
				storeNameLabel.SetDynamicResource(Label.FontFamilyProperty, "MediumFont");
				storeNameLabel.FontAttributes = FontAttributes.Bold;
				storeNameLabel.LineBreakMode = LineBreakMode.WordWrap;
				storeNameLabel.FontSize = 19d;
				storeNameLabel.AutomationId = "ProductSideDrawerStoreName";
				DataTrigger storeNameTrigger = new DataTrigger(typeof(Label))
				{
					Binding = new Binding("IsSelected"),
					Value = "true"
				};
				// The setter holds a DynamicResource rather than a copied colour, so while the row
				// is selected the text colour tracks PrimaryBlueColor.
				storeNameTrigger.Setters.Add(new Setter
				{
					Property = Label.TextColorProperty,
					Value = new DynamicResource("PrimaryBlueColor")
				});
				storeNameLabel.Triggers.Add(storeNameTrigger);
				grid.Children.Add(storeNameLabel);

				Label selectIconLabel = new Label
				{
					Text = "\uF00C"
				};
				Grid.SetColumn(selectIconLabel, 1);
				selectIconLabel.SetDynamicResource(Label.FontFamilyProperty, "IconsFont");
				selectIconLabel.VerticalTextAlignment = TextAlignment.Center;
				selectIconLabel.HorizontalOptions = LayoutOptions.End;
				selectIconLabel.VerticalOptions = LayoutOptions.Center;
				selectIconLabel.SetDynamicResource(Label.TextColorProperty, "PrimaryBlueColor");
				// The icon stays hidden until the selection trigger makes it visible.
				selectIconLabel.IsVisible = false;
				selectIconLabel.FontSize = 16d;
				selectIconLabel.AutomationId = "ProductSideDrawerStoreSelectIcon";
				DataTrigger selectIconTrigger = new DataTrigger(typeof(Label))
				{
					Binding = new Binding("IsSelected"),
					Value = "true"
				};
				selectIconTrigger.Setters.Add(new Setter
				{
					Property = VisualElement.IsVisibleProperty,
					Value = true
				});
				selectIconLabel.Triggers.Add(selectIconTrigger);
				grid.Children.Add(selectIconLabel);

				border.Content = grid;
				cell.View = border;
				return cell;
			}
		}
	}
}
