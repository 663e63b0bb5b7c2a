/*
 * Builds in code the row for a web-form checkbox field. A 50-unit row holds a two-way bound
 * checkbox in the 4* column and the field label with a red asterisk in the 6* column, with a
 * 1-unit gray line beneath. A multi-binding feeds Display and Options through
 * WebFormVisibilityConverter to show or hide the whole field. FindResource resolves styles, colors
 * and the converter from the elements in parentValues, then from the application.
 */
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;


namespace SELROZO.Anywhere.Views.ContentViews
{
    public partial class ProductDetailContentView : ContentView
    {
        private sealed partial class CheckboxFieldTemplate
        {
            /// <summary>
            /// These are the elements whose resource dictionaries FindResource searches, in array
            /// order. When the array is null, the search goes straight to the application
            /// resources.
            /// </summary>
            internal object[] parentValues;

            #region Data templates
            internal object LoadDataTemplate()
            {
                // The converter receives the values in binding order: Display first, then Options.
                var visibilityBinding = new MultiBinding()
                {
                    Converter = (IMultiValueConverter)FindResource("WebFormVisibilityConverter"),
                    Bindings = { new Binding("Display"), new Binding("Options") }
                };

                var checkBox = new RadCheckBox
                {
                    Margin = new Thickness(5, 0, 0, 0),
                    VerticalOptions = LayoutOptions.End,
                    Style = (Style)FindResource("CheckBoxStyle"),
                    AutomationId = "WebFormLeftCheckbox"
                };
                // The binding is TwoWay, so ticking the box writes CheckboxIsChecked back to the
                // item.
                checkBox.SetBinding(RadCheckBox.IsCheckedProperty, new Binding("CheckboxIsChecked", BindingMode.TwoWay));

                var fieldLabel = new Label()
                {
                    Style = (Style)FindResource("FieldLabel"),
                    AutomationId = "WebFormLeftCheckboxLabel"
                };
                fieldLabel.SetBinding(Label.TextProperty, new Binding("Label"));

                var requiredIcon = new Label()
                {
                    AutomationId = "WebFormLeftCheckboxRequiredIcon",
                    Text = "*",
                    TextColor = Color.Red,
                    Style = (Style)FindResource("FieldLabel")
                };
                // The asterisk is visible only when the field's IsRequired is true.
                requiredIcon.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsRequired"));

                var labelStack = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Children =
                    {
                        fieldLabel,
                        requiredIcon
                    }
                };
                Grid.SetColumn(labelStack, 1);

                var grayLine = new BoxView
                {
                    AutomationId = "LeftCheckboxGrayColorLine",
                    HeightRequest = 1,
                    Color = (Color)FindResource("LightGrayColor"),
                    HorizontalOptions = LayoutOptions.Fill
                };
                // No column span is set, so the line covers only column 0 of row 1, which is
                // 4/(4+6), or 40% of the width.
                Grid.SetRow(grayLine, 1);
                Grid.SetColumn(grayLine, 0);

                var grid = new Grid()
                {
                    RowDefinitions ={
                        new RowDefinition{ Height= 50},
                        new RowDefinition{ Height= 1}
                    },
                    ColumnDefinitions =
                    {
                        new ColumnDefinition() { Width = new GridLength(4, GridUnitType.Star) },
                        new ColumnDefinition() { Width = new GridLength(6, GridUnitType.Star) }
                    }
                };
                grid.Children.Add(checkBox);
                grid.Children.Add(labelStack);
                grid.Children.Add(grayLine);

                var parentGrid = new StackLayout
                {
                    Padding = 5,
                    Children =
                    {
                        grid
                    }
                };
                // Visibility is bound on the padded StackLayout, so a hidden field also drops its
                // 5-unit padding.
                parentGrid.SetBinding(VisualElement.IsVisibleProperty, visibilityBinding);

                return new ContentView { Content = parentGrid };
            }

            /// <summary>
            /// The first VisualElement in parentValues whose resources contain the key wins, and
            /// entries of other types are skipped. After that the application resources are
            /// searched, and null is returned if nothing matches.
            /// </summary>
            private object FindResource(string key)
            {
                if (parentValues != null)
                {
                    foreach (var parent in parentValues)
                    {
                        if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
                        {
                            return value;
                        }
                    }
                }

                if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
                {
                    return appValue;
                }

                return null;
            }
            #endregion
        }
    }
}
