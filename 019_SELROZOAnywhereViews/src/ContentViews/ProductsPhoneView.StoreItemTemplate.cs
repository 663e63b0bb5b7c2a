/*
 * Builds the row for one store in a selection list, inside a nested class that resolves resources
 * from a parentValues array. The row is a RadBorder with a one-unit bottom line around a white
 * two-column grid holding the store name and a hidden check glyph. Four DataTriggers bound to
 * IsSelected restyle the row together: the line and background change colour, the name turns
 * primary blue and the glyph appears. Unlike ProductItemTemplate's helper, FindResource here
 * throws when a key is not found.
 */
using System.Collections.Generic;
using Telerik.XamarinForms.DataControls.ListView;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.ContentViews
{
    public partial class ProductsPhoneView : ContentView
    {
        private sealed partial class StoreItemTemplate
        {
            /// <summary>
            /// May be null; FindResource then goes straight to the application resources.
            /// </summary>
            internal object[] parentValues;

            internal object LoadDataTemplate()
            {
                var cell = new ListViewTemplateCell();

                // Thickness(0,0,0,1) draws only the bottom edge, giving one divider line between
                // rows.
                var border = new RadBorder
                {
                    BorderColor = Color.FromHex("#E2E2E2"),
                    BorderThickness = new Thickness(0d, 0d, 0d, 1d)
                };
                var borderTrigger = new DataTrigger(typeof(RadBorder))
                {
                    Binding = new Binding("IsSelected"),
                    Value = "true"
                };
                borderTrigger.Setters.Add(new Setter
                {
                    Property = RadBorder.BorderColorProperty,
                    Value = Color.FromHex("#9AD2FC")
                });
                border.Triggers.Add(borderTrigger);

                var grid = new Grid
                {
                    BackgroundColor = Color.White,
                    Padding = new Thickness(10d, 15d, 10d, 15d),
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                var gridTrigger = new DataTrigger(typeof(Grid))
                {
                    Binding = new Binding("IsSelected"),
                    Value = "true"
                };
                gridTrigger.Setters.Add(new Setter
                {
                    Property = VisualElement.BackgroundColorProperty,
                    Value = Color.FromHex("#E5EDF5")
                });
                grid.Triggers.Add(gridTrigger);
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var storeNameLabel = new Label();
                storeNameLabel.SetBinding(Label.TextProperty, "StoreName");
                storeNameLabel.VerticalTextAlignment = TextAlignment.Center;
                storeNameLabel.HorizontalOptions = LayoutOptions.StartAndExpand;
                storeNameLabel.VerticalOptions = LayoutOptions.Center;
                storeNameLabel.TextColor = Color.Black;
                storeNameLabel.LineBreakMode = LineBreakMode.WordWrap;
                storeNameLabel.FontFamily = (string)(OnPlatform<string>)FindResource("MediumFont");
                storeNameLabel.FontAttributes = FontAttributes.Bold;
                storeNameLabel.FontSize = 14d;
                storeNameLabel.AutomationId = "ProductSideDrawerStoreName";
                var storeNameTrigger = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("IsSelected"),
                    Value = "true"
                };
                // The setter's colour is looked up once when the cell is built and stored as a
                // fixed value in the setter.
                storeNameTrigger.Setters.Add(new Setter
                {
                    Property = Label.TextColorProperty,
                    Value = FindResource("PrimaryBlueColor")
                });
                storeNameLabel.Triggers.Add(storeNameTrigger);
                grid.Children.Add(storeNameLabel);

                var selectIconLabel = new Label { Text = "\uF00C" };
                Grid.SetColumn(selectIconLabel, 1);
                selectIconLabel.FontFamily = (string)(OnPlatform<string>)FindResource("IconsFont");
                selectIconLabel.VerticalTextAlignment = TextAlignment.Center;
                selectIconLabel.HorizontalOptions = LayoutOptions.End;
                selectIconLabel.VerticalOptions = LayoutOptions.Center;
                selectIconLabel.TextColor = (Color)FindResource("PrimaryBlueColor");
                // Starts hidden; only the trigger below makes it visible while the item is
                // selected.
                selectIconLabel.IsVisible = false;
                selectIconLabel.FontSize = 13d;
                selectIconLabel.AutomationId = "ProductSideDrawerStoreSelectIcon";
                var selectIconTrigger = new DataTrigger(typeof(Label))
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

            /// <summary>
            /// Checks only the VisualElement entries of parentValues, in array order, then the
            /// application resources. With no match it throws KeyNotFoundException naming the key,
            /// so a missing key fails while the cell is being built.
            /// </summary>
            private object FindResource(string key)
            {
                if (parentValues != null)
                {
                    foreach (object parent in parentValues)
                    {
                        if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out object value))
                        {
                            return value;
                        }
                    }
                }

                if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out object appValue))
                {
                    return appValue;
                }

                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }
        }
    }
}
