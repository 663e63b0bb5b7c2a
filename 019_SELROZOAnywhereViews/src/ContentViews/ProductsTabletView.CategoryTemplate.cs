/*
 * Supplies the template for category rows in the tablet view's side list, as a DataTemplate whose
 * factory creates a fresh cell on each call. Each row is a RadBorder with a bottom divider around
 * a white two-column grid holding the category name and a hidden check glyph. Inline DataTriggers
 * on IsSelected recolour the divider and background, turn the name primary blue and reveal the
 * glyph. This follows the same pattern as the phone view's store row, with larger padding and font
 * sizes. Fonts and colours are read straight from Application.Current.Resources, whose indexer
 * throws if a key is missing.
 */
using FFImageLoading.Forms;
using SELROZO.Anywhere.Common.Controls;
using SELROZO.Anywhere.Common.Helpers;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Telerik.XamarinForms.DataControls.ListView;
using Telerik.XamarinForms.DataControls.ListView.Commands;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.ContentViews
{
    public partial class ProductsTabletView : ContentView
    {
        private DataTemplate LoadCategoryTemplate()
        {
            return new DataTemplate(() =>
            {
                // Only the bottom edge is drawn, so stacked rows are separated by a single line.
                var frame = new RadBorder
                {
                    BorderColor = (Color)(Color.FromHex("#E2E2E2")),
                    BorderThickness = new Thickness(0.0, 0.0, 0.0, 1.0),
                    Triggers =
                    {
                        new DataTrigger(typeof(RadBorder))
                        {
                            Binding = new Binding("IsSelected"),
                            Value = "true",
                            Setters =
                            {
                                new Setter
                                {
                                    Property = RadBorder.BorderColorProperty, Value = Color.FromHex("#9ad2fc")
                                }
                            }
                        }
                    }
                };

                // Padding is 10 left and right and 25 top and bottom. The star first column gives
                // the name all the width not taken by the Auto column, which sizes to the glyph.
                var mGrid = new Grid
                {
                    BackgroundColor = Color.White,
                    Padding = new Thickness(10, 25, 10, 25),
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Triggers =
                    {
                        new DataTrigger(typeof(Grid))
                        {
                            Binding = new Binding("IsSelected"),
                            Value = "true",
                            Setters =
                            {
                                new Setter
                                {
                                    Property = VisualElement.BackgroundColorProperty, Value = Color.FromHex("#E5EDF5")
                                }
                            }
                        }
                    },
                    ColumnDefinitions =
                    {
                        new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)},
                        new ColumnDefinition {Width = GridLength.Auto}
                    }
                };

                var titleLabel = new Label
                {
                    FontFamily = (string)(OnPlatform<string>) Application.Current.Resources["MediumFont"],
                    FontAttributes = FontAttributes.Bold,
                    FontSize = 19,
                    AutomationId = "ProductSideDrawerGroupsName",
                    Triggers =
                    {
                        new DataTrigger(typeof(Label))
                        {
                            Binding = new Binding("IsSelected"),
                            Value = "true",
                            Setters =
                            {
                                new Setter
                                {
                                    // The blue is read from the application resources once per
                                    // cell creation and fixed into the setter.
                                    Property = Label.TextColorProperty,
                                    Value = Application.Current.Resources["PrimaryBlueColor"]
                                }
                            }
                        }
                    },
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.Center,
                    TextColor = Color.Black,
                    LineBreakMode = LineBreakMode.WordWrap
                };
                titleLabel.SetBinding(Label.TextProperty, new Binding("CategoryName"));

                var arrowIcon = new Label
                {
                    Text = "\uF00C",
                    FontFamily = (string)(OnPlatform<string>) Application.Current.Resources["IconsFont"],
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalOptions = LayoutOptions.End,
                    VerticalOptions = LayoutOptions.Center,
                    TextColor = (Color) Application.Current.Resources["PrimaryBlueColor"],
                    IsVisible = false,
                    FontSize = 16,
                    AutomationId = "ProductSideDrawerGroupSelectIcon",
                    Triggers =
                    {
                        new DataTrigger(typeof(Label))
                        {
                            Binding = new Binding("IsSelected"),
                            Value = "true",
                            Setters =
                            {
                                new Setter
                                {
                                    // The string "True" is converted through the visibility
                                    // converter to a nullable bool, which the setter applies while
                                    // the trigger matches.
                                    Property = VisualElement.IsVisibleProperty,
                                    Value = (bool?) new VisualElement.VisibilityConverter().ConvertFromInvariantString("True")
                                }
                            }
                        }
                    }
                };
                // The name label stays in the default column 0; only the glyph needs an explicit
                // column.
                Grid.SetColumn(arrowIcon, 1);

                mGrid.Children.Add(titleLabel);
                mGrid.Children.Add(arrowIcon);
                frame.Content = mGrid;

                var cell = new ListViewTemplateCell();

                cell.View = frame;

                return cell;
            });
        }
    }
}
