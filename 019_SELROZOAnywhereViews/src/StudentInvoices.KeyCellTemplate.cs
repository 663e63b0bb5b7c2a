/*
 * Builds a ViewCell template that shows the bound object's Key in bold, 20-point black text with
 * 10 units of padding.
 */
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Helpers;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
    public partial class StudentInvoices : BaseContentPage<StudentInvoicesViewModel>
    {
        /// <summary>
        /// Static because it reads no page resources.
        /// </summary>
        private static DataTemplate CreateKeyCellTemplate()
        {
            return new DataTemplate(() =>
            {
                var grid = new Grid();
                // Column 0 sizes to content and holds nothing, so it takes zero width; the label
                // in column 1 gets the remaining star width.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition());

                var keyLabel = new Label
                {
                    Padding = new Thickness(10),
                    FontAttributes = FontAttributes.Bold,
                    TextColor = Color.Black,
                    FontSize = 20,
                    HorizontalOptions = LayoutOptions.Start
                };
                keyLabel.SetBinding(Label.TextProperty, "Key");
                Grid.SetColumn(keyLabel, 1);
                grid.Children.Add(keyLabel);

                return new ViewCell { View = grid };
            });
        }
    }
}
