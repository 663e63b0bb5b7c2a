/*
 * Builds the shell's Log Out entry: a bold centered label inside a grid inside a StackLayout whose
 * padding follows the bound DeviceOrientation through two data triggers. The label's color and
 * font are applied only when the matching resource is found with the expected type. FindResource,
 * also used by CreateAppInfoView, looks up a key in the page's own resources before falling back
 * to the application's.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using SELROZO.Anywhere.Core.Views;
using SELROZO.Anywhere.ViewModels;
using Xamarin.CommunityToolkit.Effects;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
    public partial class AppShell : ShellAppBase<AppShellViewModel>
    {
        private View CreateLogOutView()
        {
            var layout = new StackLayout
            {
                Padding = new Thickness(10d),
                VerticalOptions = LayoutOptions.Center
            };

            var landscapeTrigger = new DataTrigger(typeof(StackLayout))
            {
                Binding = new Binding("BindingContext.DeviceOrientation"),
                Value = "Landscape"
            };
            // Landscape padding is 20 on Android phones, 10 on Android tablets, 0 on other Android
            // idioms and 20 on every other platform.
            double landscapePadding = Device.RuntimePlatform == Device.Android
                ? (Device.Idiom == TargetIdiom.Phone ? 20d : Device.Idiom == TargetIdiom.Tablet ? 10d : 0d)
                : 20d;
            landscapeTrigger.Setters.Add(new Setter
            {
                Property = Xamarin.Forms.Layout.PaddingProperty,
                Value = new Thickness(landscapePadding)
            });
            layout.Triggers.Add(landscapeTrigger);

            // Portrait padding is 40 on all devices; when neither trigger matches, the base
            // padding of 10 applies.
            var portraitTrigger = new DataTrigger(typeof(StackLayout))
            {
                Binding = new Binding("BindingContext.DeviceOrientation"),
                Value = "Portrait"
            };
            portraitTrigger.Setters.Add(new Setter
            {
                Property = Xamarin.Forms.Layout.PaddingProperty,
                Value = new Thickness(40d)
            });
            layout.Triggers.Add(portraitTrigger);

            var label = new Label
            {
                Text = "Log Out",
                AutomationId = "LogOutLabel",
                FontAttributes = FontAttributes.Bold,
                HorizontalTextAlignment = TextAlignment.Center
            };
            // Each resource is applied only when found with the expected type; a missing key or
            // any other type, including a non-string font entry, leaves the label's default.
            if (FindResource("PrimaryBlueColor") is Color textColor)
            {
                label.TextColor = textColor;
            }
            if (FindResource("MediumFont") is string fontFamily)
            {
                label.FontFamily = fontFamily;
            }
            // Phones get 18 and tablets 20; other idioms keep the default size.
            if (Device.Idiom == TargetIdiom.Phone)
            {
                label.FontSize = 18d;
            }
            else if (Device.Idiom == TargetIdiom.Tablet)
            {
                label.FontSize = 20d;
            }

            var grid = new Grid();
            grid.Children.Add(label);
            layout.Children.Add(grid);

            return layout;
        }

        /// <summary>
        /// Returns the value from this page's Resources if the key is there, otherwise from the
        /// application's Resources, otherwise null. A null dictionary or a missing
        /// Application.Current is skipped rather than dereferenced.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
            {
                return appValue;
            }

            return null;
        }
    }
}
