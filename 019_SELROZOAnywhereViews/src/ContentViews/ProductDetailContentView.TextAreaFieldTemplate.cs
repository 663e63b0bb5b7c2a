/*
 * Builds, in code, the view for a multi-line text field of a web form. Each read of
 * TextAreaFieldTemplate returns a new DataTemplate over CreateTextAreaField. The row item supplies
 * Label, IsRequired, DefValue, Display and Options. Visibility of the whole block comes from the
 * WebFormVisibilityConverter resource combining Display and Options. A grid split 4 to 6 puts the
 * caption and red required marker on the left, and on the right a 75-high editor above a one-unit
 * gray line. Styles, colors and the converter are fetched by key through FindResource.
 */
namespace SELROZO.Anywhere.Views.ContentViews
{
    using SELROZO.Anywhere.Views.Behaviors;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    /// <summary>
    /// Product detail content view
    /// </summary>
    public partial class ProductDetailContentView : ContentView
    {
        /// <summary>
        /// Template for a multi-line text web form field.
        /// </summary>
        internal DataTemplate TextAreaFieldTemplate => new DataTemplate(this.CreateTextAreaField);

        /// <summary>
        /// Runs once per created item and builds a fresh tree each time, so no control is shared
        /// between rows.
        /// </summary>
        private View CreateTextAreaField()
        {
            // The converter receives the values in the order the bindings are added: Display
            // first, then Options.
            var visibility = new MultiBinding
            {
                Converter = (IMultiValueConverter)this.FindResource("WebFormVisibilityConverter"),
            };
            visibility.Bindings.Add(new Binding("Display"));
            visibility.Bindings.Add(new Binding("Options"));

            var container = new StackLayout
            {
                Padding = new Thickness(5),
            };
            // Bound on the outer stack, so hiding it hides caption, editor and underline together.
            container.SetBinding(VisualElement.IsVisibleProperty, visibility);

            var grid = new Grid();
            // Row 0 sizes to its tallest content, either the caption or the editor; row 1 is
            // exactly one unit tall for the underline.
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            // The width splits 4:6; on a 500-wide grid the caption column gets 200 and the editor
            // column 300.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(4, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(6, GridUnitType.Star) });

            var labelRow = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
            };

            var label = new Label
            {
                Style = (Style)this.FindResource("FieldLabel"),
                AutomationId = "WebFormTextAreaLabel",
            };
            label.SetBinding(Label.TextProperty, new Binding("Label"));
            labelRow.Children.Add(label);

            var requiredIcon = new Label
            {
                AutomationId = "WebFormTextAreaRequiredIcon",
                Text = "*",
                TextColor = Color.Red,
                Style = (Style)this.FindResource("FieldLabel"),
            };
            // The star shows only while IsRequired is true.
            requiredIcon.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsRequired"));
            labelRow.Children.Add(requiredIcon);

            // With no row or column set, the caption stack sits in row 0, column 0.
            grid.Children.Add(labelRow);

            var editor = new Editor
            {
                HeightRequest = 75,
                TextColor = (Color)this.FindResource("DarkGrayColor"),
            };
            Grid.SetColumn(editor, 1);
            // Editor.Text binds two-way by default, so typed text flows back into DefValue.
            editor.SetBinding(Editor.TextProperty, new Binding("DefValue"));
            // Only phones (14) and tablets (21) get an explicit size; other idioms keep the
            // default. These local values win over the style applied below.
            switch (Device.Idiom)
            {
                case TargetIdiom.Phone:
                    editor.FontSize = 14;
                    break;
                case TargetIdiom.Tablet:
                    editor.FontSize = 21;
                    break;
            }

            editor.Style = (Style)this.FindResource("LabelStyleSemiBold");
            editor.HorizontalOptions = LayoutOptions.FillAndExpand;
            editor.VerticalOptions = LayoutOptions.End;
            editor.Keyboard = Keyboard.Text;
            editor.AutomationId = "WebFormTextArea";
            editor.Behaviors.Add(new FilterUTF16EditorBehavior());
            grid.Children.Add(editor);

            var line = new BoxView
            {
                AutomationId = "TextAreaGrayColorLine",
                HeightRequest = 1,
                Color = (Color)this.FindResource("LightGrayColor"),
                HorizontalOptions = LayoutOptions.Fill,
            };
            // The underline sits directly beneath the editor only: row 1, column 1.
            Grid.SetRow(line, 1);
            Grid.SetColumn(line, 1);
            grid.Children.Add(line);

            container.Children.Add(grid);

            // A ContentView is the template's root.
            return new ContentView
            {
                Content = container,
            };
        }
    }
}
