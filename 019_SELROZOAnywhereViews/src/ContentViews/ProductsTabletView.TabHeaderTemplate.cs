/*
 * Returns a ControlTemplate for a filter tab header: a centred label over a 3-unit underline,
 * inside a border drawn on its right edge only. Text and IsSelected are read from the templated
 * parent. When IsSelected is true, DataTriggers recolour the label and the underline with
 * PrimaryBlueColor. FindResource looks in the view's resources and then the application's, and
 * returns null when neither has the key.
 */
using Microsoft.AppCenter.Analytics;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Controls;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Models;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Primitives;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using TableView = Xamarin.Forms.TableView;

namespace SELROZO.Anywhere.Views.ContentViews
{
    public partial class ProductsTabletView : ContentView
    {
        #region Members

        #endregion

        #region Templates

        private ControlTemplate CreateTabHeaderTemplate()
        {
            // The factory runs each time the template is applied, so each header gets its own
            // views and its resource lookups happen at that point.
            return new ControlTemplate(() =>
            {
                var grid = new Grid
                {
                    RowSpacing = 0,
                    ColumnSpacing = 0
                };
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

                // Drawing only the right edge leaves a divider between neighbouring headers.
                var border = new RadBorder
                {
                    BorderColor = Color.FromHex("#E2E2E2"),
                    BorderThickness = new Thickness(0, 0, 1, 0)
                };

                var stack = new StackLayout
                {
                    BackgroundColor = Color.White,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };

                var headerLabel = new Label
                {
                    TextColor = Color.FromHex("#818181"),
                    HorizontalTextAlignment = TextAlignment.Center,
                    FontSize = 18,
                    Margin = new Thickness(0, 15, 0, 15),
                    AutomationId = "FiltersHeaderLabel"
                };
                // Binds to the Text of the control using this template, not to the binding
                // context.
                headerLabel.SetBinding(Label.TextProperty, new Binding("Text", source: RelativeBindingSource.TemplatedParent));

                // Value is the boolean true, which is compared with the templated parent's
                // IsSelected.
                var labelTrigger = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("IsSelected", source: RelativeBindingSource.TemplatedParent),
                    Value = true
                };
                // If PrimaryBlueColor is missing, FindResource returns null and so does this
                // setter's value.
                labelTrigger.Setters.Add(new Setter
                {
                    Property = Label.TextColorProperty,
                    Value = FindResource("PrimaryBlueColor")
                });
                headerLabel.Triggers.Add(labelTrigger);
                stack.Children.Add(headerLabel);

                // VerticalOptions End keeps the 3-unit line at the bottom of the stack, under the
                // label.
                var underline = new BoxView
                {
                    AutomationId = "GrayColorLine1",
                    BackgroundColor = Color.FromHex("#E2E2E2"),
                    VerticalOptions = LayoutOptions.End,
                    HorizontalOptions = LayoutOptions.Fill,
                    HeightRequest = 3
                };

                var underlineTrigger = new DataTrigger(typeof(BoxView))
                {
                    Binding = new Binding("IsSelected", source: RelativeBindingSource.TemplatedParent),
                    Value = true
                };
                underlineTrigger.Setters.Add(new Setter
                {
                    Property = VisualElement.BackgroundColorProperty,
                    Value = FindResource("PrimaryBlueColor")
                });
                underline.Triggers.Add(underlineTrigger);
                stack.Children.Add(underline);

                border.Content = stack;
                grid.Children.Add(border);

                return grid;
            });
        }

        /// <summary>
        /// A missing key gives the caller null rather than an exception, unlike the FindResource
        /// inside the grade filter template.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;

            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;

            return null;
        }

        #endregion
    }
}
