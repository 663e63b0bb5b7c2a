/*
 * Returns a DataTemplate for a chosen school filter: a tinted grid with the filter name on the
 * left and a remove icon on the right. Tapping the icon runs the item's RemoveCommand. Colours and
 * the icon font come from GetStaticResource, which checks the view's resources, then the
 * application's, and throws KeyNotFoundException if neither has the key.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.ContentViews
{
    public partial class ProductsTabletView : ContentView
    {
        private DataTemplate CreateSchoolFilterTemplate()
        {
            // The factory runs once per created item, so resources are looked up at that point,
            // not when the template is made.
            return new DataTemplate(() =>
            {
                // FromRgb(229, 237, 245) is the same colour as #E5EDF5, the selected background of
                // the grade filter rows.
                var grid = new Grid
                {
                    Padding = new Thickness(10, 5, 10, 5),
                    BackgroundColor = Color.FromRgb(229, 237, 245)
                };
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var nameLabel = new Label
                {
                    AutomationId = "FilterListSchoolName"
                };
                nameLabel.SetBinding(Label.TextProperty, "FilterName");
                nameLabel.TextColor = (Color)GetStaticResource("PrimaryBlueColor");
                nameLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
                grid.Children.Add(nameLabel);

                // IconsFont must be an OnPlatform<string>. Its value for the running platform
                // becomes the font family.
                var removeIcon = new Label
                {
                    AutomationId = "SchoolFilterListRemoveButtonIcon",
                    Text = "\uF00D",
                    FontFamily = (string)(OnPlatform<string>)GetStaticResource("IconsFont"),
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalOptions = LayoutOptions.End,
                    VerticalOptions = LayoutOptions.Center,
                    BackgroundColor = Color.Transparent,
                    TextColor = (Color)GetStaticResource("PrimaryBlueColor"),
                    FontSize = 16
                };
                Grid.SetColumn(removeIcon, 1);

                var removeTap = new TapGestureRecognizer();
                // The command is taken from each row's item through the binding, so every row
                // removes through its own item.
                removeTap.SetBinding(TapGestureRecognizer.CommandProperty, "RemoveCommand");
                removeIcon.GestureRecognizers.Add(removeTap);
                grid.Children.Add(removeIcon);

                return new ContentView
                {
                    Content = grid
                };
            });
        }

        /// <summary>
        /// A key in the view's resources hides the same key in the application's.
        /// </summary>
        private object GetStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            throw new KeyNotFoundException($"StaticResource not found for key {key}");
        }
    }
}
