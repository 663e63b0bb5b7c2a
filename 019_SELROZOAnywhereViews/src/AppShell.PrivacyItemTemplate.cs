/*
 * Builds the side drawer privacy row: a grid with a fixed 30-unit icon column and a star column
 * holding text bound to PrivacyDisplayText, wrapped in a StackLayout. Platform and idiom are read
 * once into locals that drive both the font size and the margin. A data trigger on
 * DeviceOrientation overrides the margin in landscape.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SELROZO.Anywhere.Core.Views;
using SELROZO.Anywhere.ViewModels;

namespace SELROZO.Anywhere.Views
{
    public partial class AppShell : ShellAppBase<AppShellViewModel>
    {
        private sealed partial class PrivacyItemTemplate
        {
            internal object LoadDataTemplate()
            {
                var isIos = Device.RuntimePlatform == Device.iOS;
                var isTablet = Device.Idiom == TargetIdiom.Tablet;
                // The size is 20 on tablets, 15 on iOS phones and 16 on other phones; the icon and
                // the text share it.
                double fontSize = isTablet ? 20 : (isIos ? 15 : 16);

                // iOS always gets 50 by 10; elsewhere tablets get 50 by 7 and every other idiom 50
                // by 20.
                var grid = new Grid
                {
                    Margin = isIos
                        ? new Thickness(50, 10)
                        : (isTablet ? new Thickness(50, 7, 50, 7) : new Thickness(50, 20))
                };
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(30) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

                var landscapeTrigger = new DataTrigger(typeof(Grid))
                {
                    Binding = new Binding("BindingContext.DeviceOrientation"),
                    Value = "Landscape"
                };
                // The landscape margin is 50 by 10 on every device; leaving landscape restores the
                // margin above.
                landscapeTrigger.Setters.Add(new Setter
                {
                    Property = View.MarginProperty,
                    Value = new Thickness(50, 10)
                });
                grid.Triggers.Add(landscapeTrigger);

                // The icon stays in column 0. Its font is set only when the IconsFont entry is a
                // string; any other value gives null and the default font.
                var icon = new Label
                {
                    Text = "\uF3ED",
                    FontFamily = Application.Current?.Resources["IconsFont"] as string,
                    HorizontalTextAlignment = TextAlignment.Start,
                    VerticalTextAlignment = TextAlignment.Center,
                    FontSize = fontSize,
                    TextColor = Color.Black,
                    AutomationId = "SideDrawerPrivacyIcon"
                };
                grid.Children.Add(icon);

                var text = new Label
                {
                    TextColor = Color.Black,
                    HorizontalTextAlignment = TextAlignment.Start,
                    FontSize = fontSize,
                    AutomationId = "SideDrawerPrivacyLabel"
                };
                // Unlike the fixed icon glyph, the label text comes from the binding context.
                text.SetBinding(Label.TextProperty, new Binding("BindingContext.PrivacyDisplayText"));
                Grid.SetColumn(text, 1);
                grid.Children.Add(text);

                var root = new StackLayout();
                root.Children.Add(grid);
                return root;
            }
        }
    }
}
