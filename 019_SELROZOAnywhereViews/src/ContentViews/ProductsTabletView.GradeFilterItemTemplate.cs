/*
 * Builds one list row for a grade filter entry: a bottom-bordered white grid with a wrapping name
 * label on the left and a select icon on the right. DataTriggers on the item's IsSelected restyle
 * the border, grid, name and icon. Fonts and colours come from FindResource, which searches the
 * elements in parentValues first and then the application's resources, so parentValues must be
 * assigned before LoadDataTemplate runs. Each call returns a new cell, so every row gets its own
 * views and triggers.
 */
using System;
using Telerik.XamarinForms.DataControls.ListView;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.ContentViews
{
    public partial class ProductsTabletView : ContentView
    {
        private sealed partial class GradeFilterItemTemplate
        {
            /// <summary>
            /// Objects whose resources FindResource searches, in array order, before the
            /// application's. Entries that are not a VisualElement are skipped.
            /// </summary>
            internal object[] parentValues;

            internal object LoadDataTemplate()
            {
                var cell = new ListViewTemplateCell();

                // Thickness(0, 0, 0, 1) draws only the bottom edge, which leaves a one-unit
                // separator between rows.
                var border = new RadBorder
                {
                    BorderColor = Color.FromHex("#E2E2E2"),
                    BorderThickness = new Thickness(0, 0, 0, 1)
                };
                // While the item's IsSelected matches Value, the setter recolours the border. When
                // it stops matching, the border goes back to its unselected colour. The grid, name
                // label and icon below use the same pattern.
                var borderTrigger = new DataTrigger(typeof(RadBorder))
                {
                    Binding = new Binding("IsSelected"),
                    Value = "true"
                };
                borderTrigger.Setters.Add(new Setter
                {
                    Property = RadBorder.BorderColorProperty,
                    Value = Color.FromHex("#9ad2fc")
                });
                border.Triggers.Add(borderTrigger);

                var grid = new Grid
                {
                    BackgroundColor = Color.White,
                    Padding = new Thickness(10, 25, 10, 25),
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
                // The Star column gives the name all the width left after the Auto column, which
                // is only as wide as the icon.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                // FontFamily needs MediumFont to be an OnPlatform<string>. The two casts pick its
                // value for the running platform, and a resource of any other type throws
                // InvalidCastException.
                var filterNameLabel = new Label
                {
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.Center,
                    TextColor = Color.Black,
                    LineBreakMode = LineBreakMode.WordWrap,
                    FontFamily = (string)(OnPlatform<string>)FindResource("MediumFont"),
                    FontAttributes = FontAttributes.Bold,
                    FontSize = 19,
                    AutomationId = "ProductSideDrawerFilterName"
                };
                filterNameLabel.SetBinding(Label.TextProperty, "FilterName");
                var filterNameTrigger = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("IsSelected"),
                    Value = "true"
                };
                // PrimaryBlueColor is looked up once, when the row is built, so a later change to
                // that resource does not reach existing rows.
                filterNameTrigger.Setters.Add(new Setter
                {
                    Property = Label.TextColorProperty,
                    Value = FindResource("PrimaryBlueColor")
                });
                filterNameLabel.Triggers.Add(filterNameTrigger);
                grid.Children.Add(filterNameLabel);

                // Hidden at first. The selection trigger sets IsVisible to true and the icon hides
                // again once IsSelected no longer matches.
                var selectIconLabel = new Label
                {
                    Text = "\uF00C",
                    FontFamily = (string)(OnPlatform<string>)FindResource("IconsFont"),
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalOptions = LayoutOptions.End,
                    VerticalOptions = LayoutOptions.Center,
                    TextColor = (Color)FindResource("PrimaryBlueColor"),
                    IsVisible = false,
                    FontSize = 16,
                    AutomationId = "ProductSideDrawerFilterSelectIcon"
                };
                Grid.SetColumn(selectIconLabel, 1);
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

            private object FindResource(string key)
            {
                // The first match wins, so a key in an earlier parent hides the same key in later
                // parents and in the application. A null parentValues makes the foreach throw
                // NullReferenceException.
                foreach (object parent in parentValues)
                {
                    if (parent is VisualElement element && element.Resources.TryGetValue(key, out object value))
                        return value;
                }
                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out object appValue))
                    return appValue;
                // A missing key throws here and stops the row from being built, whereas the outer
                // view's FindResource returns null.
                throw new ArgumentException($"StaticResource not found for key {key}", nameof(key));
            }
        }
    }
}
