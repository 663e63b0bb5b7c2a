/*
 * Builds the item template for the default-store list on the Settings page, along with the
 * resource lookup it depends on. Each created view is a tappable row with a checkbox bound two-way
 * to IsSelected and wired to the page's handler, plus a bold StoreName label. CheckBoxStyle and
 * MediumFont are resolved from page resources first and application resources second.
 */
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.ViewModels.Models;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views

{
    public partial class Settings : BaseContentPage<SettingsViewModel>
    {
        private DataTemplate CreateDefaultStoreTemplate()
        {
            // The factory runs each time the template creates content, so resources are looked up
            // on every creation and not once when the template is made.
            return new DataTemplate(() =>
            {
                var storeLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Margin = new Thickness(5)
                };

                var storeTap = new TapGestureRecognizer();
                storeTap.SetBinding(TapGestureRecognizer.CommandProperty, "ItemTappedCommand");
                storeLayout.GestureRecognizers.Add(storeTap);

                var storeCheckBox = new RadCheckBox
                {
                    StyleId = "DefaultStores",
                    Style = (Style)FindTemplateResource("CheckBoxStyle"),
                    VerticalOptions = LayoutOptions.Center
                };
                storeCheckBox.IsCheckedChanged += RadCheckBox_OnIsCheckedChanged;
                storeCheckBox.SetBinding(RadCheckBox.IsCheckedProperty, "IsSelected", BindingMode.TwoWay);
                storeCheckBox.AutomationId = "DefaultStoresRepeater";
                storeLayout.Children.Add(storeCheckBox);

                var storeName = new Label();
                storeName.SetBinding(Label.TextProperty, "StoreName");
                storeName.VerticalTextAlignment = TextAlignment.Center;
                storeName.TextColor = Color.Black;
                storeName.FontAttributes = FontAttributes.Bold;
                // Expects MediumFont to be stored as an OnPlatform<string>; a value of another
                // type makes the cast throw InvalidCastException.
                storeName.FontFamily = (string)(OnPlatform<string>)FindTemplateResource("MediumFont");
                // Idioms other than Phone and Tablet leave FontSize at the Label default.
                switch (Device.Idiom)
                {
                    case TargetIdiom.Phone:
                        storeName.FontSize = 14;
                        break;
                    case TargetIdiom.Tablet:
                        storeName.FontSize = 16;
                        break;
                }
                storeName.AutomationId = "DefaultStoresName";
                storeLayout.Children.Add(storeName);

                return new ContentView { Content = storeLayout };
            });
        }

        /// <summary>
        /// For the same key, page Resources win over application resources. Returns null when
        /// neither holds the key, which leaves the checkbox Style unset.
        /// </summary>
        private object FindTemplateResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var pageValue))
            {
                return pageValue;
            }

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
            {
                return appValue;
            }

            return null;
        }
    }
}
