/*
 * Builds one row of the product category list in the phone view. The row is a ListViewTemplateCell
 * holding a bordered grid, with the category name on the left and a check icon on the right. The
 * unselected look is set directly on the controls, and four DataTriggers on IsSelected restyle the
 * selected row: border color, background, name color and icon visibility. Font families and the
 * primary blue color come through GetStaticResource. It runs StaticResourceExtension with a
 * service provider carrying the caller's objects followed by parentValues. parentValues must be
 * set before LoadDataTemplate runs.
 */
using System.Linq;
using System.Reflection;
using Telerik.XamarinForms.DataControls.ListView;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Xaml.Internals;

namespace SELROZO.Anywhere.Views.ContentViews {

    public partial class ProductsPhoneView : global::Xamarin.Forms.ContentView {

        private sealed partial class CategoryItemTemplate {
            /// <summary>
            /// Enclosing objects supplied by the creator, innermost first; GetStaticResource
            /// appends them after each caller's own chain.
            /// </summary>
            internal object[] parentValues;


            internal object LoadDataTemplate() {
                var templateCell = new ListViewTemplateCell();
                // This name scope belongs to the cell and is handed to every resource lookup
                // below.
                var nameScope = new NameScope();
                NameScope.SetNameScope(templateCell, nameScope);

                var border = new RadBorder
                {
                    BorderColor = Color.FromHex("#E2E2E2"),
                    BorderThickness = new Thickness(0, 0, 0, 1)
                };
                var borderTrigger = new DataTrigger(typeof(RadBorder))
                {
                    Binding = new Binding("IsSelected"),
                    Value = "true"
                };
                // Only the selected row gets this border color; other rows keep the color set
                // above.
                borderTrigger.Setters.Add(new Setter { Property = RadBorder.BorderColorProperty, Value = Color.FromHex("#9ad2fc") });
                border.Triggers.Add(borderTrigger);

                var grid = new Grid
                {
                    BackgroundColor = Color.White,
                    Padding = new Thickness(10, 15, 10, 15),
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                var gridTrigger = new DataTrigger(typeof(Grid))
                {
                    Binding = new Binding("IsSelected"),
                    Value = "true"
                };
                // The background changes from white to this color while the row is selected.
                gridTrigger.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.FromHex("#E5EDF5") });
                grid.Triggers.Add(gridTrigger);
                // Column 0 takes the remaining width for the name; column 1 is sized to fit the
                // icon.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var nameLabel = new Label
                {
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.Center,
                    TextColor = Color.Black,
                    LineBreakMode = LineBreakMode.WordWrap
                };
                nameLabel.SetBinding(Label.TextProperty, "CategoryName");
                // Passes the objects from the label outward to the cell; GetStaticResource appends
                // parentValues. With parentValues listView and page, the lookup sees nameLabel,
                // grid, border, templateCell, listView, page.
                nameLabel.FontFamily = (string)GetStaticResource("MediumFont", Label.FontFamilyProperty, nameScope, nameLabel, grid, border, templateCell);
                nameLabel.FontAttributes = FontAttributes.Bold;
                nameLabel.FontSize = 14;
                nameLabel.AutomationId = "ProductSideDrawerGroupsName";

                var nameTrigger = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("IsSelected"),
                    Value = "true"
                };
                var nameSetter = new Setter { Property = Label.TextColorProperty };
                // For a setter, the target is the Setter's Value property, found by reflection.
                // The chain starts at the setter and its trigger, matching where the value
                // actually sits.
                nameSetter.Value = GetStaticResource("PrimaryBlueColor", typeof(Setter).GetRuntimeProperty("Value"), nameScope, nameSetter, nameTrigger, nameLabel, grid, border, templateCell);
                nameTrigger.Setters.Add(nameSetter);
                nameLabel.Triggers.Add(nameTrigger);
                grid.Children.Add(nameLabel);

                // A single character that relies on the IconsFont family set below to render as an
                // icon.
                var iconLabel = new Label { Text = "\uF00C" };
                Grid.SetColumn(iconLabel, 1);
                iconLabel.FontFamily = (string)GetStaticResource("IconsFont", Label.FontFamilyProperty, nameScope, iconLabel, grid, border, templateCell);
                iconLabel.VerticalTextAlignment = TextAlignment.Center;
                iconLabel.HorizontalOptions = LayoutOptions.End;
                iconLabel.VerticalOptions = LayoutOptions.Center;
                // The icon color is resolved once here and is not changed by any trigger.
                iconLabel.TextColor = (Color)GetStaticResource("PrimaryBlueColor", Label.TextColorProperty, nameScope, iconLabel, grid, border, templateCell);
                // Hidden by default; the trigger below shows it only on the selected row.
                iconLabel.IsVisible = false;
                iconLabel.FontSize = 13;
                iconLabel.AutomationId = "ProductSideDrawerGroupSelectIcon";

                var iconTrigger = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("IsSelected"),
                    Value = "true"
                };
                iconTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
                iconLabel.Triggers.Add(iconTrigger);
                grid.Children.Add(iconLabel);

                border.Content = grid;
                // The nesting is cell, then border, then grid; the cell's View must be the border
                // so the border triggers apply to the whole row.
                templateCell.View = border;
                return templateCell;
            }

            /// <summary>
            /// elements.Concat(parentValues) keeps the caller's innermost objects first, and Concat
            /// rejects a null parentValues. One SimpleValueTargetProvider serves as both
            /// IProvideValueTarget and IReferenceProvider. Whatever the extension returns or throws
            /// for the key reaches the caller unchanged.
            /// </summary>
            private object GetStaticResource(string key, object targetProperty, INameScope nameScope, params object[] elements) {
                var serviceProvider = new XamlServiceProvider();
                var valueTarget = new SimpleValueTargetProvider(elements.Concat(parentValues).ToArray(), targetProperty, nameScope);
                serviceProvider.Add(typeof(IProvideValueTarget), valueTarget);
                serviceProvider.Add(typeof(IReferenceProvider), valueTarget);
                return ((IMarkupExtension)new StaticResourceExtension { Key = key }).ProvideValue(serviceProvider);
            }
        }
    }
}
