/*
 * Builds the shift mode button area: a bordered RadButton whose text, command and visibility are
 * bound to the binding context, placed in a one-row grid inside a StackLayout. ShiftModeTemplate
 * wraps CreateShiftModeView as a DataTemplate factory, so each instantiation gets a new tree.
 * Sizes come from ByIdiom and ByPlatform, which evaluate both arguments and pick one. Landscape
 * triggers on DeviceOrientation change the grid height and the layout margin.
 */
using SELROZO.Anywhere.ViewModels;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
    public partial class AppShell : Core.Views.ShellAppBase<AppShellViewModel>
    {
        /// <summary>
        /// A new DataTemplate is created on every read of this property.
        /// </summary>
        private static DataTemplate ShiftModeTemplate => new DataTemplate(CreateShiftModeView);

        private static View CreateShiftModeView()
        {
            // The corner radius resolves to 20 on phones, 30 on Android tablets and 26 on iOS
            // tablets. The style and colors must exist in the application resources, as the
            // indexer and casts require.
            var shiftButton = new RadButton
            {
                Style = (Style)Application.Current.Resources["FlatButtonGrayStyle"],
                FontAttributes = FontAttributes.Bold,
                Padding = new Thickness(20, 0, 20, 0),
                HorizontalOptions = LayoutOptions.Center,
                BackgroundColor = Color.Transparent,
                BorderWidth = 2,
                CornerRadius = ByPlatform(ByIdiom(20, 30), ByIdiom(20, 26)),
                BorderColor = (Color)Application.Current.Resources["GreenColor"],
                TextColor = Color.Black,
                AutomationId = "ShiftMode",
                StyleId = "ShiftButton"
            };
            // Both the button and its outer layout are bound to ShiftModeEnabled, so the whole
            // area hides when it is false.
            shiftButton.SetBinding(VisualElement.IsVisibleProperty, "BindingContext.ShiftModeEnabled");
            shiftButton.SetBinding(Button.TextProperty, "BindingContext.ShiftButtonText");
            shiftButton.SetBinding(Button.CommandProperty, "BindingContext.ShiftActionCommand");
            Grid.SetRow(shiftButton, 0);

            // Padding is 20 all round on an Android phone, 20 by 10 on an iOS phone and 15 on any
            // tablet.
            var border = new RadBorder
            {
                BorderColor = (Color)Application.Current.Resources["LightGrayColor"],
                BorderThickness = new Thickness(0),
                Padding = ByIdiom(ByPlatform(new Thickness(20), new Thickness(20, 10)), new Thickness(15)),
                Content = shiftButton
            };

            var grid = new Grid { VerticalOptions = LayoutOptions.Center };
            // Row height is 60 on iOS phones and 80 on iOS tablets and on every non-iOS platform.
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(ByPlatform(80d, ByIdiom(60d, 80d))) });

            var landscapeHeightTrigger = new DataTrigger(typeof(Grid))
            {
                Binding = new Binding("BindingContext.DeviceOrientation"),
                Value = "Landscape"
            };
            // The landscape height request is 80 on non-iOS platforms, 60 on iOS phones and 70 on
            // iOS tablets.
            landscapeHeightTrigger.Setters.Add(new Setter
            {
                Property = VisualElement.HeightRequestProperty,
                Value = ByPlatform(ByIdiom(80d, 80d), ByIdiom(60d, 70d))
            });
            grid.Triggers.Add(landscapeHeightTrigger);
            grid.Children.Add(border);

            // The margin is 20 at the top on non-iOS devices; iOS phones get 10 above and below,
            // and iOS tablets 10 above only.
            var layout = new StackLayout
            {
                Margin = ByIdiom(
                    ByPlatform(new Thickness(0, 20, 0, 0), new Thickness(0, 10)),
                    ByPlatform(new Thickness(0, 20, 0, 0), new Thickness(0, 10, 0, 0)))
            };
            layout.SetBinding(VisualElement.IsVisibleProperty, "BindingContext.ShiftModeEnabled");

            var landscapeMarginTrigger = new DataTrigger(typeof(StackLayout))
            {
                Binding = new Binding("BindingContext.DeviceOrientation"),
                Value = "Landscape"
            };
            // The landscape margin keeps only the top gap: 20 off iOS and 10 on iOS.
            landscapeMarginTrigger.Setters.Add(new Setter
            {
                Property = View.MarginProperty,
                Value = ByPlatform(new Thickness(0, 20, 0, 0), new Thickness(0, 10, 0, 0))
            });
            layout.Triggers.Add(landscapeMarginTrigger);
            layout.Children.Add(grid);

            // NameScope implements RegisterName explicitly, so it is called through INameScope;
            // the button can then be found as ShiftButton within this layout.
            var nameScope = new NameScope();
            NameScope.SetNameScope(layout, nameScope);
            ((INameScope)nameScope).RegisterName("ShiftButton", shiftButton);

            return layout;
        }

        /// <summary>
        /// Only Tablet picks the tablet value; phones and every other idiom get the phone value.
        /// </summary>
        private static T ByIdiom<T>(T phone, T tablet) => Device.Idiom == TargetIdiom.Tablet ? tablet : phone;

        /// <summary>
        /// Only iOS picks the iOS value; every other platform gets the Android value.
        /// </summary>
        private static T ByPlatform<T>(T android, T iOS) => Device.RuntimePlatform == Device.iOS ? iOS : android;
    }
}
