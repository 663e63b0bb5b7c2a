/*
 * Builds the view for a checkbox form field. The left side shows a bound label with a red asterisk
 * when the field is required. The right side holds a checkbox bound two-way to CheckboxIsChecked,
 * with a thin gray underline beneath it. The whole field's visibility is the result of
 * WebFormVisibilityConverter applied to Display and Options. Styles, colors and the converter are
 * fetched by key through FindTemplateResource each time the method runs, so every call returns a
 * new, independent ContentView.
 */
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.ContentViews
{
    public partial class ProductDetailContentView : ContentView
    {
        object LoadCheckboxRightTemplate()
        {
            var spWebForm = new StackLayout { Padding = new Thickness(5) };

            // Visibility is recomputed whenever Display or Options changes, and the converter
            // receives the two values in the order they are added here.
            var multiGesstureCheckbox = new MultiBinding { Converter = (IMultiValueConverter)FindTemplateResource("WebFormVisibilityConverter") };
            multiGesstureCheckbox.Bindings.Add(new Binding("Display"));
            multiGesstureCheckbox.Bindings.Add(new Binding("Options"));
            spWebForm.SetBinding(VisualElement.IsVisibleProperty, multiGesstureCheckbox);

            // Row 0 is a fixed 50 units and row 1 is one unit high for the underline. The columns
            // split the width 4:6, so a 500-unit grid gives about 200 to the label and 300 to the
            // checkbox, before column spacing.
            var grid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("50") },
                    new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("1") },
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("4*") },
                    new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("6*") },
                },
            };

            var sl = new StackLayout { Orientation = StackOrientation.Horizontal };

            var lbl = new Label
            {
                AutomationId = "WebFormCheckboxLabel",
                Style = (Style)FindTemplateResource("FieldLabel"),
            };
            lbl.SetBinding(Label.TextProperty, new Binding("Label"));
            sl.Children.Add(lbl);

            var lblRequired = new Label
            {
                AutomationId = "WebFormRightCheckboxRequiredIcon",
                Text = "*",
                TextColor = Color.Red,
                Style = (Style)FindTemplateResource("FieldLabel"),
            };
            lblRequired.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsRequired"));
            sl.Children.Add(lblRequired);

            // No row or column is set, so the label stack sits in row 0, column 0.
            grid.Children.Add(sl);

            var checkBox = new RadCheckBox
            {
                AutomationId = "WebFormCheckbox",
                Margin = new Thickness(5, 0, 0, 0),
                VerticalOptions = LayoutOptions.End,
                Style = (Style)FindTemplateResource("CheckBoxStyle"),
            };
            Grid.SetColumn(checkBox, 1);
            // TwoWay writes the user's toggle back to CheckboxIsChecked on the binding context,
            // and changes made in code update the box.
            checkBox.SetBinding(RadCheckBox.IsCheckedProperty, new Binding("CheckboxIsChecked", BindingMode.TwoWay));
            grid.Children.Add(checkBox);

            var line = new BoxView
            {
                AutomationId = "RightCheckboxGrayColorLine",
                HeightRequest = 1,
                Color = (Color)FindTemplateResource("LightGrayColor"),
                HorizontalOptions = LayoutOptions.Fill,
            };
            // Row 1, column 1 puts the one-unit line only under the checkbox column, not under the
            // label.
            Grid.SetRow(line, 1);
            Grid.SetColumn(line, 1);
            grid.Children.Add(line);

            spWebForm.Children.Add(grid);

            return new ContentView { Content = spWebForm };
        }
    }
}
