/*
 * Builds the view for a numeric web form field. The caption and a red required marker sit in the
 * left 4/10 of a 50-unit row. A RadEntry with a numeric keyboard fills the right 6/10 and is bound
 * two-way to the row's DefValue. Visibility follows WebFormVisibilityConverter over Display and
 * Options. The entry's return key is set through ReturnKeyTypeEffect attached properties, and
 * RadNumericBehavior is attached to it.
 */
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Core.Services;
using SELROZO.Anywhere.Service.Common;
using SELROZO.Anywhere.Service.Common.Interfaces;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.Views.Behaviors;
using SELROZO.Anywhere.Views.Effects;
using System;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.ContentViews
{
    public partial class ProductDetailContentView : ContentView
    {
        /// <summary>
        /// The factory runs once per item, so every row gets its own entry and bindings.
        /// </summary>
        private DataTemplate CreateWebFormNumericTemplate()
        {
            return new DataTemplate(() =>
            {
                var layout = new StackLayout { Padding = new Thickness(5) };
                var visibilityBinding = new MultiBinding
                {
                    Converter = (IMultiValueConverter)this.FindResource("WebFormVisibilityConverter")
                };
                visibilityBinding.Bindings.Add(new Binding("Display"));
                visibilityBinding.Bindings.Add(new Binding("Options"));
                // Bound on the outer stack, so the caption and entry hide together.
                layout.SetBinding(VisualElement.IsVisibleProperty, visibilityBinding);

                var grid = new Grid();
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(4, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(6, GridUnitType.Star) });

                var labelLayout = new StackLayout { Orientation = StackOrientation.Horizontal };

                var label = new Label
                {
                    Style = (Style)this.FindResource("FieldLabel"),
                    AutomationId = "WebFormNumericLabel"
                };
                // The caption text comes from the row's Label.
                label.SetBinding(Label.TextProperty, "Label");
                labelLayout.Children.Add(label);

                var requiredIcon = new Label
                {
                    AutomationId = "WebFormNumericRequiredIcon",
                    Text = "*",
                    TextColor = Color.Red,
                    Style = (Style)this.FindResource("FieldLabel")
                };
                // The star shows only while IsRequired is true.
                requiredIcon.SetBinding(VisualElement.IsVisibleProperty, "IsRequired");
                labelLayout.Children.Add(requiredIcon);

                grid.Children.Add(labelLayout);

                var entry = new RadEntry
                {
                    Keyboard = Keyboard.Numeric,
                    Style = (Style)this.FindResource("EntryStyle"),
                    VerticalOptions = LayoutOptions.End,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    AutomationId = "WebFormNumeric"
                };
                // The entry goes in the right-hand column of the single row.
                Grid.SetColumn(entry, 1);
                // The mode is set to two-way explicitly, so typed digits are written back to
                // DefValue.
                entry.SetBinding(RadEntry.TextProperty, "DefValue", BindingMode.TwoWay);
                // Attached values for ReturnKeyTypeEffect: the extra done button is turned off, a
                // custom return key type is turned on, and Done is chosen as that type.
                entry.SetValue(ReturnKeyTypeEffect.AddDoneButtonProperty, false);
                entry.SetValue(ReturnKeyTypeEffect.HasKeyTypeProperty, true);
                entry.SetValue(ReturnKeyTypeEffect.KeyTypeProperty, ReturnKeyTypes.Done);
                entry.Behaviors.Add(new RadNumericBehavior());

                grid.Children.Add(entry);
                layout.Children.Add(grid);

                // A ContentView is the template's root.
                return new ContentView { Content = layout };
            });
        }
    }
}
