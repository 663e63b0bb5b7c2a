/*
 * Builds a single-choice field: a bound label with a required asterisk on the left, and a
 * RadioButtonGroup on the right filled from RadioOptions with its selected value bound to
 * DefValue, above a one-unit gray underline. RadioFieldTemplate holds parentValues, whose
 * VisualElement resource dictionaries FindResource searches before the application's. Every style,
 * color and the visibility converter go through that lookup. The field is shown or hidden by
 * WebFormVisibilityConverter from Display and Options, and each LoadDataTemplate call builds a
 * fresh ContentView.
 */
using Xamarin.Forms;
using SELROZO.Anywhere.Common.Controls;
using RadioButtonGroup = SELROZO.Anywhere.Common.Controls.RadioButtonGroup;

namespace SELROZO.Anywhere.Views.ContentViews
{
    public partial class ProductDetailContentView : ContentView
    {
        private sealed partial class RadioFieldTemplate
        {
            /// <summary>
            /// When null, or holding no VisualElement with the key, lookups fall through to the
            /// application resources.
            /// </summary>
            internal object[] parentValues;

            internal object LoadDataTemplate()
            {
                var fieldLayout = new StackLayout()
                {
                    Padding = new Thickness(5)
                };

                //Radio Selector
                var visibilityBinding = new MultiBinding() { Converter = (IMultiValueConverter)FindResource("WebFormVisibilityConverter") };
                // Display is added first and Options second, and the converter receives the values
                // in that order.
                visibilityBinding.Bindings.Add(new Binding("Display"));
                visibilityBinding.Bindings.Add(new Binding("Options"));
                fieldLayout.SetBinding(VisualElement.IsVisibleProperty, visibilityBinding);

                // Row 0 is Auto, so the group's height, which grows with the number of options,
                // sets the row height. Row 1 is the one-unit underline, and the columns split the
                // width 4:6.
                var grid = new Grid
                {
                    RowDefinitions = { new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto") },
                                       new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("1") } },
                    ColumnDefinitions = { new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("4*") },
                                          new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("6*") } }
                };

                var labelLayout = new StackLayout()
                {
                    Orientation = StackOrientation.Horizontal
                };

                var label = new Label { Style = (Style)FindResource("FieldLabel"), AutomationId = "WebFormRadioSelectionLabel" };
                label.SetBinding(Label.TextProperty, new Binding("Label"));
                labelLayout.Children.Add(label);

                var requiredIcon = new Label { AutomationId = "WebFormRadioSelectionRequiredIcon", Text = "*", TextColor = Color.Red, Style = (Style)FindResource("FieldLabel") };
                requiredIcon.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsRequired"));
                labelLayout.Children.Add(requiredIcon);

                grid.Children.Add(labelLayout);

                // A Spacing of -3 makes consecutive options overlap by 3 units, tightening the
                // list.
                var radioButtonGroup = new RadioButtonGroup { Spacing = -3, TextColor = Color.Black };
                Grid.SetColumn(radioButtonGroup, 1);
                radioButtonGroup.SetBinding(RadioButtonGroup.ItemsSourceProperty, new Binding("RadioOptions"));
                // No mode is given, so this binding uses the default binding mode defined for
                // SelectedValueProperty in RadioButtonGroup.
                radioButtonGroup.SetBinding(RadioButtonGroup.SelectedValueProperty, new Binding("DefValue"));
                // Phones get 14 and tablets 21; other idioms keep the group's own default size.
                if (Device.Idiom == TargetIdiom.Phone)
                {
                    radioButtonGroup.FontSize = 14;
                }
                else if (Device.Idiom == TargetIdiom.Tablet)
                {
                    radioButtonGroup.FontSize = 21;
                }
                radioButtonGroup.AutomationId = "WebformRadioButton";
                grid.Children.Add(radioButtonGroup);

                var line = new BoxView { AutomationId = "RadioSelectionGrayColorLine", HeightRequest = 1, Color = (Color)FindResource("LightGrayColor"), HorizontalOptions = LayoutOptions.Fill };
                // Row 1, column 1 draws the line only under the radio group.
                Grid.SetRow(line, 1);
                Grid.SetColumn(line, 1);
                grid.Children.Add(line);

                fieldLayout.Children.Add(grid);

                return new ContentView { Content = fieldLayout };
            }

            /// <summary>
            /// First match wins: each VisualElement in parentValues is checked in order, then the
            /// application dictionary if Application.Current exists. A null result means the key
            /// was found nowhere, and casting that null to Style gives a null style.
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

                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var applicationValue))
                {
                    return applicationValue;
                }

                return null;
            }
        }
    }
}
