using System;
using SELROZO.Anywhere.Common.Controls;
using SELROZO.Anywhere.ViewModels;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.ContentViews
{
    public partial class ProductDetailContentView : ContentView
    {
        object LoadComboAndListBoxTemplate()
        {
            var fieldLabel = new Label { Style = (Style)Application.Current.Resources["FieldLabel"], AutomationId = "WebFormComboBoxandListBoxLabel" };
            fieldLabel.SetBinding(Label.TextProperty, "Label");

            var requiredIcon = new Label { Style = (Style)Application.Current.Resources["FieldLabel"], Text = "*", TextColor = Color.Red, AutomationId = "WebFormComboAndListBoxRequiredIcon" };
            requiredIcon.SetBinding(VisualElement.IsVisibleProperty, "IsRequired");

            var labelStack = new StackLayout
            {
                Children = { fieldLabel, requiredIcon },
                Orientation = StackOrientation.Horizontal
            };

            // Font size depends on idiom first, then platform. Tablets get 21 on iOS and 19
            // elsewhere; every other idiom gets 14 on iOS and 12 elsewhere. An Android phone, for
            // example, ends up at 12.
            var StudentPicker = new BindablePicker
            {
                VerticalOptions = LayoutOptions.End,
                Margin = new Thickness(5, 0, 0, 0),
                PlaceholderColor = (Color)Application.Current.Resources["LightGrayColor"],
                Title = "Select Option",
                TextColor = (Color)Application.Current.Resources["DarkGrayColor"],
                FontSize = Device.Idiom == TargetIdiom.Tablet
                    ? (Device.RuntimePlatform == Device.iOS ? 21 : 19)
                    : (Device.RuntimePlatform == Device.iOS ? 14 : 12),
                FontFamily = "Roboto",
                StyleId = "StudentPicker"
            };
            // Column 1 places the picker in the wider 6* column; its row stays 0.
            Grid.SetColumn(StudentPicker, 1);
            StudentPicker.SetValue(BindablePicker.AddClearButtonProperty, true);
            StudentPicker.SetValue(BindablePicker.HasBorderProperty, false);
            StudentPicker.SetValue(BindablePicker.AutomationIdProperty, "WebFormComboBoxandListBox");
            StudentPicker.SetBinding(Picker.ItemsSourceProperty, "ParsedOptions");
            // TwoWay means a choice made in the picker is written into DefValue, and a DefValue
            // set in code flows to the picker's SelectedItem.
            StudentPicker.SetBinding(Picker.SelectedItemProperty, "DefValue", BindingMode.TwoWay);

            var grayLine = new BoxView { AutomationId = "ComboBoxGrayColorLine", Color = (Color)Application.Current.Resources["LightGrayColor"], HeightRequest = 1, HorizontalOptions = LayoutOptions.Fill };
            Grid.SetRow(grayLine, 1);
            Grid.SetColumn(grayLine, 1);

            var grid = new Grid
            {
                RowDefinitions = { new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("50") }, new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("1") } },
                ColumnDefinitions = { new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("4*") }, new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("6*") } }
            };
            // Row and column were attached to each view before adding, so the add order only
            // affects drawing order, with the underline drawn last.
            grid.Children.Add(labelStack);
            grid.Children.Add(StudentPicker);
            grid.Children.Add(grayLine);

            var content = new StackLayout
            {
                Padding = new Thickness(5),
                Children = { grid }
            };
            // The field's IsVisible is whatever the converter returns for the Display and Options
            // values.
            content.SetBinding(VisualElement.IsVisibleProperty, new MultiBinding { Bindings = { new Binding("Display"), new Binding("Options") }, Converter = (IMultiValueConverter)Application.Current.Resources["WebFormVisibilityConverter"] });

            return new ContentView()
            {
                Content = content
            };
        }
    }
}
