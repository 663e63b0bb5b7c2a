/*
 * Builds the stack of information labels for the shell: a version line, a greeting with the user
 * name and an environment line. Each label is bound to a property reached through the binding
 * context. Fonts come from the MediumFont resource through FindResource, and sizes come from
 * GetInfoFontSize, which picks a size by device idiom and platform.
 */
using System.Collections.Generic;
using SELROZO.Anywhere.Core.Views;
using SELROZO.Anywhere.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
    public partial class AppShell : ShellAppBase<AppShellViewModel>
    {
        /// <summary>
        /// Shared text color for the version and user labels; the environment label uses red
        /// instead.
        /// </summary>
        private static readonly Color InfoTextColor = Color.FromHex("#A7A7A7");

        private View CreateAppInfoView()
        {
            var layout = new StackLayout
            {
                Padding = new Thickness(0),
                Spacing = 0
            };

            var versionLabel = new Label
            {
                AutomationId = "VersionNumberLabel",
                VerticalOptions = LayoutOptions.Start,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = InfoTextColor,
                FontFamily = (string)(OnPlatform<string>)FindResource("MediumFont"),
                FontAttributes = FontAttributes.Bold,
                FontSize = GetInfoFontSize(15)
            };
            // The path starts with BindingContext, so it is read from the BindingContext property
            // of this label's own binding context; an AppVersion of 2.3 shows as v.2.3.
            versionLabel.SetBinding(Label.TextProperty, new Binding("BindingContext.AppVersion", stringFormat: "v.{0}"));
            layout.Children.Add(versionLabel);

            var userLabel = new Label
            {
                AutomationId = "LoggedUser",
                VerticalOptions = LayoutOptions.Start,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = InfoTextColor,
                FontFamily = (string)(OnPlatform<string>)FindResource("MediumFont"),
                FontAttributes = FontAttributes.Bold,
                FontSize = GetInfoFontSize(16)
            };
            // The greeting is formatted the same way, so a UserName of admin shows as Hello,
            // admin.
            userLabel.SetBinding(Label.TextProperty, new Binding("BindingContext.UserName", stringFormat: "Hello, {0}"));
            layout.Children.Add(userLabel);

            var environmentLabel = new Label
            {
                AutomationId = "EnvironmentLabel",
                HorizontalOptions = LayoutOptions.Center,
                TextColor = Color.Red,
                FontFamily = (string)(OnPlatform<string>)FindResource("MediumFont"),
                FontSize = GetInfoFontSize(15)
            };
            // One-way binding: the label shows AppEnvironment and never writes back to it.
            environmentLabel.SetBinding(Label.TextProperty, new Binding("BindingContext.AppEnvironment", BindingMode.OneWay));
            layout.Children.Add(environmentLabel);

            return layout;
        }

        /// <summary>
        /// Tablets get the requested size, and phones get 12 on Android and 10 elsewhere whatever
        /// was requested. Other idioms fall back to the Label font size default, unboxed to double.
        /// For example, GetInfoFontSize(16) on an iPhone yields 10.
        /// </summary>
        private static double GetInfoFontSize(double tabletSize)
        {
            switch (Device.Idiom)
            {
                case TargetIdiom.Tablet:
                    return tabletSize;
                case TargetIdiom.Phone:
                    return Device.RuntimePlatform == Device.Android ? 12 : 10;
                default:
                    return (double)Label.FontSizeProperty.DefaultValue;
            }
        }
    }
}
