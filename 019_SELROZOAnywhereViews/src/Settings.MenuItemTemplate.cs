/*
 * Builds the view for one row of the settings menu list: a horizontal stack holding a checkbox and
 * a bold label, both bound to properties of the row's binding context. Tapping the row runs
 * ItemTappedCommand, and the checkbox writes IsSelected back through a two-way binding. Margins
 * and font size depend on device idiom and platform.
 */
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views
{
  public partial class Settings : BaseContentPage<SettingsViewModel>
  {
    private sealed partial class MenuItemTemplateLoader
    {
      internal object LoadDataTemplate()
      {
        var menuItemLayout = new StackLayout();
        menuItemLayout.Orientation = StackOrientation.Horizontal;
        // Idioms other than Phone and Tablet get no margin, and a tablet that is neither iOS nor
        // Android keeps the default margin too.
        if (Device.Idiom == TargetIdiom.Phone)
        {
          menuItemLayout.Margin = new Thickness(0, 5, 5, 5);
        }
        else if (Device.Idiom == TargetIdiom.Tablet)
        {
          if (Device.RuntimePlatform == Device.iOS)
            menuItemLayout.Margin = new Thickness(5, 5, 5, 25);
          else if (Device.RuntimePlatform == Device.Android)
            menuItemLayout.Margin = new Thickness(5, 5, 10, 30);
        }
        menuItemLayout.MinimumWidthRequest = 100d;
        menuItemLayout.Padding = new Thickness(0, 0, 0, 10);

        var tapGesture = new TapGestureRecognizer();
        // The binding has no explicit source, so it resolves against each row's data object, which
        // must expose ItemTappedCommand.
        tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ItemTappedCommand"));
        menuItemLayout.GestureRecognizers.Add(tapGesture);

        var enabledCheckBox = new RadCheckBox();
        enabledCheckBox.SetDynamicResource(VisualElement.StyleProperty, "CheckBoxStyle");
        enabledCheckBox.VerticalOptions = LayoutOptions.Center;
        // TwoWay lets a checkbox click update IsSelected on the item instead of only displaying
        // it.
        enabledCheckBox.SetBinding(RadCheckBox.IsCheckedProperty, new Binding("IsSelected", BindingMode.TwoWay));
        enabledCheckBox.AutomationId = "EnabledMenuItemsCheckbox";
        menuItemLayout.Children.Add(enabledCheckBox);

        var menuNameLabel = new Label();
        menuNameLabel.SetBinding(Label.TextProperty, new Binding("MenuName"));
        menuNameLabel.VerticalTextAlignment = TextAlignment.Center;
        menuNameLabel.TextColor = Color.Black;
        menuNameLabel.FontAttributes = FontAttributes.Bold;
        menuNameLabel.SetDynamicResource(Label.FontFamilyProperty, "MediumFont");
        // Idioms other than Phone and Tablet keep the label's default font size.
        if (Device.Idiom == TargetIdiom.Phone)
          menuNameLabel.FontSize = 14d;
        else if (Device.Idiom == TargetIdiom.Tablet)
          menuNameLabel.FontSize = 16d;
        menuNameLabel.AutomationId = "EnabledMenuItemsLabel";
        menuItemLayout.Children.Add(menuNameLabel);

        return menuItemLayout;
      }
    }
  }
}
