/*
 * Builds in code the view for one ticket item. An image fills a grid 180 units wide, with a
 * half-transparent white overlay above it. Over that sit a round red remove button in a 40-unit
 * top row and a dark panel in the bottom row with the description, quantity and prices. A tap on
 * the grid runs EditItemCommand, and a tap on the remove button runs RemoveTicketItemCommand, each
 * with the item itself as parameter. The whole grid is returned inside a horizontal ScrollView.
 */
using FFImageLoading.Forms;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace SELROZO.Anywhere.Views.ContentViews {
	public partial class MainView : ContentView {

		private sealed class TicketItemTemplate {
			internal object LoadDataTemplate() {
				var itemGrid = new Grid {
					ColumnSpacing = 0,
					WidthRequest = 180,
					RowSpacing = 0
				};

				// This TemplateBinding path starts at BindingContext. When
				// TicketList.IsPromoCodeApplied matches "true", the grid widens from 180 to 200.
				var promoTrigger = new DataTrigger(typeof(Grid)) {
					Binding = new TemplateBinding("BindingContext.TicketList.IsPromoCodeApplied"),
					Value = "true"
				};
				promoTrigger.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = 200d });
				itemGrid.Triggers.Add(promoTrigger);

				var editTap = new TapGestureRecognizer { AutomationId = "TicketListView" };
				editTap.SetBinding(TapGestureRecognizer.CommandProperty, new TemplateBinding("BindingContext.EditItemCommand"));
				// The "." path passes the bound ticket item itself as the command parameter.
				editTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
				itemGrid.GestureRecognizers.Add(editTap);

				var itemImage = new CachedImage {
					Aspect = Aspect.AspectFill,
					HeightRequest = 100,
					AutomationId = "TicketListView"
				};
				itemImage.SetBinding(CachedImage.SourceProperty, "ImageSource");
				itemGrid.Children.Add(itemImage);

				// Every child of itemGrid shares its single cell, so the image, this empty overlay
				// and contentGrid are stacked in that order. The overlay is aligned to the bottom
				// edge.
				itemGrid.Children.Add(new Grid {
					ColumnSpacing = 0,
					RowSpacing = 0,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					VerticalOptions = LayoutOptions.End,
					BackgroundColor = Color.White,
					Opacity = 0.5
				});

				var contentGrid = new Grid {
					ColumnSpacing = 0,
					RowSpacing = 0,
					Padding = new Thickness(0)
				};
				// Row 0, 40 units high, holds the remove button, and row 1 takes the rest for the
				// info panel.
				contentGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(40) });
				contentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

				// The star column takes the free width, which pushes the Auto-width remove button
				// to the right edge. It sits 10 units in from the top and right.
				var removeGrid = new Grid { Margin = new Thickness(0, 10, 10, 0) };
				removeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
				removeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

				var removeBorder = new RadBorder {
					HorizontalOptions = LayoutOptions.FillAndExpand,
					VerticalOptions = LayoutOptions.FillAndExpand,
					CornerRadius = new Thickness(15),
					BackgroundColor = Color.Red,
					AutomationId = "RemoveButton"
				};
				Grid.SetColumn(removeBorder, 1);

				var removeTap = new TapGestureRecognizer();
				removeTap.SetBinding(TapGestureRecognizer.CommandProperty, new TemplateBinding("BindingContext.RemoveTicketItemCommand"));
				removeTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
				removeBorder.GestureRecognizers.Add(removeTap);

				var removeIconPanel = new StackLayout {
					WidthRequest = 30,
					HeightRequest = 30
				};

				var removeIcon = new Label {
					Text = "\uF2ED",
					TextColor = Color.White,
					HorizontalOptions = LayoutOptions.CenterAndExpand,
					VerticalOptions = LayoutOptions.CenterAndExpand,
					FontFamily = (string)(OnPlatform<string>)Application.Current.Resources["IconsFont"],
					AutomationId = "ItemQuantity"
				};
				if (Device.Idiom == TargetIdiom.Phone) {
					removeIcon.FontSize = 12;
				} else if (Device.Idiom == TargetIdiom.Tablet) {
					removeIcon.FontSize = 16;
				}
				removeIconPanel.Children.Add(removeIcon);
				removeBorder.Content = removeIconPanel;
				removeGrid.Children.Add(removeBorder);
				contentGrid.Children.Add(removeGrid);

				var infoPanel = new StackLayout {
					Padding = new Thickness(10, 5),
					BackgroundColor = Color.FromHex("#80000000"),
					VerticalOptions = LayoutOptions.EndAndExpand
				};
				// The info panel is 50 high on Android and 40 on iOS. Other platforms get no
				// height request.
				if (Device.RuntimePlatform == Device.Android) {
					infoPanel.HeightRequest = 50;
				} else if (Device.RuntimePlatform == Device.iOS) {
					infoPanel.HeightRequest = 40;
				}
				Grid.SetRow(infoPanel, 1);

				var descriptionPanel = new StackLayout {
					HeightRequest = 20,
					Orientation = StackOrientation.Horizontal
				};

				var descriptionLabel = new Label {
					LineBreakMode = LineBreakMode.TailTruncation,
					MaxLines = 1,
					TextColor = Color.White,
					FontSize = 16,
					AutomationId = "ItemDescription"
				};
				descriptionLabel.SetBinding(Label.TextProperty, "Description");
				descriptionPanel.Children.Add(descriptionLabel);

				var quantityLabel = new Label {
					TextColor = Color.White,
					FontSize = 16,
					AutomationId = "CartPreviewItemQuantity"
				};
				// The format " ({0})" renders a quantity of 3 as " (3)" right after the
				// description.
				quantityLabel.SetBinding(Label.TextProperty, "Quantity", stringFormat: " ({0})");
				descriptionPanel.Children.Add(quantityLabel);
				infoPanel.Children.Add(descriptionPanel);

				var pricePanel = new StackLayout {
					VerticalOptions = LayoutOptions.CenterAndExpand,
					Orientation = StackOrientation.Horizontal
				};

				var priceBeforePromoLabel = new Label {
					FontSize = 16,
					TextColor = Color.White,
					TextDecorations = TextDecorations.Strikethrough,
					AutomationId = "CartItemPriceBeforePromoCode"
				};
				// The struck-through original price shows only when IsPromoApplied is true. Both
				// prices use "{0:C}" with the current culture, so 12.5 becomes "$12.50" in en-US.
				priceBeforePromoLabel.SetBinding(VisualElement.IsVisibleProperty, "IsPromoApplied");
				priceBeforePromoLabel.SetBinding(Label.TextProperty, "PriceBeforePromoCode", stringFormat: "{0:C}");
				pricePanel.Children.Add(priceBeforePromoLabel);

				var priceLabel = new Label {
					FontSize = 16,
					TextColor = Color.White,
					AutomationId = "CartItemPrice"
				};
				priceLabel.SetBinding(Label.TextProperty, "PromoPrice", stringFormat: "{0:C}");
				pricePanel.Children.Add(priceLabel);
				infoPanel.Children.Add(pricePanel);

				contentGrid.Children.Add(infoPanel);
				itemGrid.Children.Add(contentGrid);

				return new ScrollView {
					Orientation = ScrollOrientation.Horizontal,
					Content = itemGrid
				};
			}
		}

	}
}
