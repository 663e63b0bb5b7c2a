/*
 * Builds checkout's application-choice panel as a DataTemplate: a close button, a heading, a
 * single-selection identifier list and a Confirm button. The list and Confirm bind to Identifiers,
 * SelectedIdentifier and NextCommand on the inherited context. The close button instead reads
 * CloseCommand from Pop's binding context. LookupResource supplies colours and the button style,
 * checking page resources before the application's. A missing key throws, and so does a resource
 * of the wrong type when it is cast.
 */
using Telerik.XamarinForms.Common;
using Telerik.XamarinForms.DataControls;
using Telerik.XamarinForms.DataControls.ListView;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.ViewModels.Models.Checkout;

namespace SELROZO.Anywhere.Views
{
    public partial class ProcessCheckout : BaseContentPage<ProcessCheckoutViewModel>
    {
        private DataTemplate CreateApplicationSelectionTemplate()
        {
            // The lambda runs each time the template makes content, so every use gets its own
            // controls and bindings.
            return new DataTemplate(() =>
            {
                var appStack = new StackLayout
                {
                    StyleId = "AppStack",
                    Padding = new Thickness(10d, 10d),
                    BackgroundColor = Color.White
                };

                // CommandParameter is the string "False", not a bool, so the close command
                // receives text.
                var closeButton = new RadButton
                {
                    Text = "\uF00D",
                    FontSize = 22d,
                    Padding = new Thickness(10d),
                    BackgroundColor = Color.Transparent,
                    TextColor = Color.Black,
                    VerticalContentAlignment = TextAlignment.Center,
                    HorizontalContentAlignment = TextAlignment.End,
                    CommandParameter = "False",
                    IsVisible = true,
                    FontFamily = "FontAwesomeRegular"
                };
                // With Pop as the source, the path skips the list's context. Pop is read when the
                // lambda runs, so it must hold its object by then.
                closeButton.SetBinding(Button.CommandProperty, new Binding("BindingContext.CloseCommand", source: Pop));
                appStack.Children.Add(closeButton);

                var selectionStack = new StackLayout
                {
                    Spacing = 10d,
                    HorizontalOptions = LayoutOptions.Center
                };

                selectionStack.Children.Add(new Label
                {
                    Text = "Please select your application",
                    HorizontalTextAlignment = TextAlignment.Center,
                    FontFamily = "GlobalMedium",
                    FontSize = 30d
                });

                // Selected and pressed rows share the PrimaryBlueColor fill with white text. Idle
                // rows are white with black text. Their 2-wide border is transparent with no
                // location, so no border shows.
                var identifierList = new RadListView
                {
                    AutomationId = "ApplicationsList",
                    SelectionMode = Telerik.XamarinForms.DataControls.ListView.SelectionMode.Single,
                    ItemStyle = new ListViewItemStyle
                    {
                        BackgroundColor = Color.White,
                        TextCellTextColor = Color.Black,
                        BorderColor = Color.Transparent,
                        BorderWidth = 2d,
                        BorderLocation = Location.None
                    },
                    SelectedItemStyle = new ListViewItemStyle
                    {
                        BackgroundColor = (Color)LookupResource("PrimaryBlueColor"),
                        TextCellTextColor = Color.White,
                        BorderColor = Color.Transparent,
                        BorderWidth = 0d,
                        BorderLocation = Location.None
                    },
                    PressedItemStyle = new ListViewItemStyle
                    {
                        BackgroundColor = (Color)LookupResource("PrimaryBlueColor"),
                        TextCellTextColor = Color.White,
                        BorderColor = Color.Transparent,
                        BorderWidth = 0d,
                        BorderLocation = Location.None
                    },
                    ItemTemplate = CreateIdentifierItemTemplate()
                };
                identifierList.SetBinding(RadListView.ItemsSourceProperty, new Binding(nameof(ApplicationHandler.Identifiers)));
                // TwoWay: tapping a row writes the identifier to SelectedIdentifier, and a change
                // there moves the highlight. Single mode keeps at most one selected row.
                identifierList.SetBinding(RadListView.SelectedItemProperty, new Binding(nameof(ApplicationHandler.SelectedIdentifier), BindingMode.TwoWay));
                selectionStack.Children.Add(identifierList);

                appStack.Children.Add(selectionStack);

                // The cast throws if PrimaryButton is not a Style. EndAndExpand takes the stack's
                // spare height and pins Confirm to the bottom.
                var confirmButton = new RadButton
                {
                    Style = (Style)LookupResource("PrimaryButton"),
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.EndAndExpand,
                    Text = "Confirm"
                };
                // Runs NextCommand with no parameter. The button follows the command's CanExecute
                // for whether it is enabled.
                confirmButton.SetBinding(Button.CommandProperty, new Binding(nameof(ApplicationHandler.NextCommand)));
                appStack.Children.Add(confirmButton);

                return appStack;
            });
        }

        /// <summary>
        /// Page resources win; otherwise the application dictionary's indexer is used. Callers cast
        /// the returned object themselves.
        /// </summary>
        private object LookupResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            return Application.Current.Resources[key];
        }
    }
}
