/*
 * Returns a DataTemplate that shows each item's SchoolName in a padded StackLayout. Both colours
 * are taken by key through GetColorResource.
 */
using Telerik.XamarinForms.DataControls.ListView;

using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.ContentViews
{
    public partial class ProductsTabletView : ContentView
    {
        private DataTemplate CreateSchoolItemTemplate()
        {
            // The factory runs once per created cell, so the colours are read at that point.
            return new DataTemplate(() =>
            {
                var layout = new StackLayout
                {
                    Padding = new Thickness(10, 5, 10, 5),
                    BackgroundColor = GetColorResource("LightGrayColor")
                };

                var schoolNameLabel = new Label
                {
                    AutomationId = "SchoolNameList"
                };
                schoolNameLabel.SetBinding(Label.TextProperty, "SchoolName");
                schoolNameLabel.TextColor = GetColorResource("DarkGrayColor");
                schoolNameLabel.VerticalOptions = LayoutOptions.CenterAndExpand;

                layout.Children.Add(schoolNameLabel);

                return new ListViewTemplateCell { View = layout };
            });
        }

        /// <summary>
        /// The view's resources come first, then the application's. A missing key, or a value that
        /// is not a Color, gives default(Color) instead of an exception.
        /// </summary>
        private Color GetColorResource(string key)
        {
            object value = null;
            if (Resources == null || !Resources.TryGetValue(key, out value))
            {
                // The ?. chain skips the lookup when there is no application or resource
                // dictionary, which leaves value null.
                Application.Current?.Resources?.TryGetValue(key, out value);
            }

            return value is Color color ? color : default(Color);
        }
    }
}
