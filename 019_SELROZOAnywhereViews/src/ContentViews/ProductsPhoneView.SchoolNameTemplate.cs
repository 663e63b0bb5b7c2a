/*
 * Supplies the template for school-name rows. Each time the template creates content, the factory
 * builds a padded gray strip with a label bound to SchoolName. Colours come from FindColor, which
 * checks only this view's own Resources, then the application's, and falls back to Color.Default
 * when neither has the key.
 */
using SELROZO.Anywhere.Common.Helpers;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Views.Converters;
using Telerik.XamarinForms.DataControls.ListView;
using Telerik.XamarinForms.DataControls.ListView.Commands;
using Xamarin.Forms;
using Xamarin;

namespace SELROZO.Anywhere.Views.ContentViews
{
    public partial class ProductsPhoneView : ContentView
    {
        private bool filteredList;
        public string QueryUniqueId {get; set;}
        public string QuerySchoolName { get; set; }

        private DataTemplate LoadSchoolNameTemplate()
        {
            // The lambda runs each time the template creates content, so every row gets its own
            // label and layout.
            return new DataTemplate(() =>
            {
                var schoolNameLabel = new Label
                {
                    AutomationId = "PhoneSchoolNameList",
                    TextColor = FindColor("DarkGrayColor"),
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                schoolNameLabel.SetBinding(Label.TextProperty, new Binding("SchoolName"));

                var schoolNameLayout = new StackLayout
                {
                    Padding = new Thickness(10, 5, 10, 5),
                    BackgroundColor = FindColor("LightGrayColor")
                };
                schoolNameLayout.Children.Add(schoolNameLabel);

                return new ListViewTemplateCell { View = schoolNameLayout };
            });
        }

        private Color FindColor(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var localValue))
                return (Color)localValue;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var appValue))
                return (Color)appValue;
            return Color.Default;
        }
    }

}
