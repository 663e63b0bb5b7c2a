using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.ContentViews
{
    public partial class ProductDetailContentView : ContentView
    {
        private sealed partial class DatePickerFieldTemplate
        {
            /// <summary>
            /// May stay null, in which case FindResource goes straight to the application
            /// resources; entries that are not VisualElements are ignored.
            /// </summary>
            internal object[] parentValues;

            internal object LoadDataTemplate()
            {
                ContentView templateView = new ContentView();

                StackLayout containerLayout = new StackLayout();
                containerLayout.Padding = new Thickness(5);

                // If FindResource returns null or an object that is not a converter, the as cast
                // leaves Converter null.
                MultiBinding multiBinding = new MultiBinding()
                {
                    Converter = FindResource("WebFormVisibilityConverter") as IMultiValueConverter
                };

                multiBinding.Bindings.Add(new Binding(path: "Display"));
                multiBinding.Bindings.Add(new Binding(path: "Options"));

                // IsVisibleProperty resolves through the enclosing ContentView to
                // VisualElement.IsVisibleProperty.
                containerLayout.SetBinding(IsVisibleProperty, multiBinding);

                Grid grid = new Grid();

                RowDefinition row = new RowDefinition();
                // The type converter returns a boxed GridLength, which as GridLength? unboxes; the
                // GridLength.Star fallback applies only if something else comes back. Here "50"
                // yields an absolute 50-unit row.
                row.Height = new GridLengthTypeConverter().ConvertFromInvariantString("50") as GridLength? ?? GridLength.Star;
                grid.RowDefinitions.Add(row);

                RowDefinition lineRow = new RowDefinition();
                lineRow.Height = new GridLengthTypeConverter().ConvertFromInvariantString("1") as GridLength? ?? GridLength.Star;
                grid.RowDefinitions.Add(lineRow);

                ColumnDefinition leftColumn = new ColumnDefinition();
                // 4* and 6* split the width 40/60, so a 400-unit grid gives roughly 160 to the
                // label and 240 to the picker, before spacing.
                leftColumn.Width = new GridLengthTypeConverter().ConvertFromInvariantString("4*") as GridLength? ?? GridLength.Star;
                grid.ColumnDefinitions.Add(leftColumn);

                ColumnDefinition rightColumn = new ColumnDefinition();
                rightColumn.Width = new GridLengthTypeConverter().ConvertFromInvariantString("6*") as GridLength? ?? GridLength.Star;
                grid.ColumnDefinitions.Add(rightColumn);

                StackLayout stackLayout = new StackLayout();
                stackLayout.Orientation = StackOrientation.Horizontal;

                Label label = new Label();
                label.SetBinding(Label.TextProperty, new Binding("Label"));
                // A missing FieldLabel key leaves Style null, so the label keeps default styling
                // instead of the lookup throwing.
                label.Style = Application.Current.Resources.TryGetValue("FieldLabel", out object fieldLabel) ? fieldLabel as Style : null;
                label.AutomationId = "WebFormDatePickerLabel";
                stackLayout.Children.Add(label);

                Label requiredIcon = new Label();
                requiredIcon.AutomationId = "WebFormDatePickerRequiredIcon";
                requiredIcon.Text = "*";
                requiredIcon.TextColor = Color.Red;
                requiredIcon.Style = Application.Current.Resources.TryGetValue("FieldLabel", out object fieldLabel2) ? fieldLabel2 as Style : null;
                requiredIcon.SetBinding(IsVisibleProperty, new Binding(path: "IsRequired"));
                stackLayout.Children.Add(requiredIcon);

                grid.Children.Add(stackLayout);

                // The two-way binding on NullableDate, rather than DatePicker.Date, lets the
                // picker both show PickerDate and write the picked value back to it.
                Common.Controls.ClearableDatePicker clearableDatePicker = new Common.Controls.ClearableDatePicker();
                clearableDatePicker.SetBinding(Common.Controls.ClearableDatePicker.NullableDateProperty, new Binding {Path = "PickerDate", Mode = BindingMode.TwoWay});
                clearableDatePicker.Margin = new Thickness(5, 0, 0, 0);
                Grid.SetColumn(clearableDatePicker, 1);
                clearableDatePicker.HasBorder = false;
                clearableDatePicker.VerticalOptions = LayoutOptions.End;
                // Missing color keys fall back to Color.Default, leaving the control on its
                // platform color.
                clearableDatePicker.TextColor = Application.Current.Resources.TryGetValue("DarkGrayColor", out object textColor) ? (Color)textColor : Color.Default;
                clearableDatePicker.WatermarkTextColor = Application.Current.Resources.TryGetValue("LightGrayColor", out object watermarkTextColor) ? (Color)watermarkTextColor : Color.Default;
                clearableDatePicker.Placeholder = "Pick Date";
                // Values set directly on this picker, such as TextColor and FontSize, take
                // precedence over matching setters in LabelStyleSemiBold, regardless of assignment
                // order.
                clearableDatePicker.Style = Application.Current.Resources.TryGetValue("LabelStyleSemiBold", out object labelStyleSemiBold) ? labelStyleSemiBold as Style : null;
                // Tablets get 21; phones and every other idiom get 14.
                clearableDatePicker.FontSize = Device.Idiom == TargetIdiom.Tablet ? 21d : 14d;
                clearableDatePicker.HorizontalOptions = LayoutOptions.FillAndExpand;
                clearableDatePicker.AutomationId = "WebFormDatePicker";

                grid.Children.Add(clearableDatePicker);

                BoxView lineView = new BoxView();
                lineView.AutomationId = "DatePickerGrayColorLine";
                // Row 1, column 1 puts the one-unit line only under the picker.
                Grid.SetRow(lineView, 1);
                Grid.SetColumn(lineView, 1);
                lineView.HeightRequest = 1;
                lineView.Color = Application.Current.Resources.TryGetValue("LightGrayColor", out object grayColor) ? (Color)grayColor : Color.Default;
                lineView.HorizontalOptions = LayoutOptions.Fill;

                grid.Children.Add(lineView);

                containerLayout.Children.Add(grid);
                templateView.Content = containerLayout;

                return templateView;
            }

            /// <summary>
            /// Checks parentValues in array order and returns the first match found in a
            /// VisualElement's own Resources. Only after that does it try the application
            /// resources, returning null if the key is absent there too. For example, if the first
            /// parent lacks the key and the second has it, the second parent's value wins even when
            /// the application also defines it.
            /// </summary>
            private object FindResource(string key)
            {
                if (parentValues != null)
                {
                    foreach (object parent in parentValues)
                    {
                        if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out object value))
                            return value;
                    }
                }

                return Application.Current.Resources.TryGetValue(key, out object appValue) ? appValue : null;
            }
        }
    }
}
