/*
 * Builds the swipe area shown behind a checkout ticket item: a three-column grid with a red delete
 * container 80 units wide at each end and an empty star column between them. Each container holds
 * a borderless transparent button that runs RemoveTicketItemCommand from the ticket list view's
 * binding context for the swiped item and also raises the page's OnButtonClicked. A white icon
 * label drawn on top of the button shows the delete glyph.
 */
using Telerik.XamarinForms.Input;

using Xamarin.Forms;

using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.Views.ContentViews;

namespace SELROZO.Anywhere.Views.Modals
{
    public partial class Checkout : BaseContentPage<CheckoutViewModel>
    {
        /// <summary>
        /// Builds the swipe content of a ticket item: a fixed delete area on the left and on the right,
        /// with the space in between left free for the item itself.
        /// </summary>
        /// <returns>The root grid of the swipe content.</returns>
        private object LoadDataTemplate()
        {
            var root = this;

            var swipeGrid = new Grid
            {
                ColumnSpacing = 0,
                RowSpacing = 0,
                Padding = new Thickness(0),
                Margin = new Thickness(0)
            };
            // The two fixed 80-unit columns mark how far the item must swipe to show a delete
            // area; the star column takes whatever width is left.
            swipeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(80) });
            swipeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            swipeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(80) });

            swipeGrid.Children.Add(CreateDeleteContainer(root, 0));
            swipeGrid.Children.Add(CreateDeleteContainer(root, 2));
            return swipeGrid;
        }

        /// <summary>
        /// Called once for column 0 and once for column 2, so the left and right delete areas are
        /// built the same way.
        /// </summary>
        private Grid CreateDeleteContainer(Checkout root, int column)
        {
            var container = new Grid
            {
                BackgroundColor = Color.FromRgb(255, 23, 68),
                ColumnSpacing = 0,
                RowSpacing = 0,
                Padding = new Thickness(0),
                Margin = new Thickness(0)
            };
            Grid.SetColumn(container, column);

            var deleteButton = new RadButton
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.Transparent
            };
            // A radius of 0 keeps the button's corners square so it fills the red area exactly.
            deleteButton.SetValue(Button.BorderRadiusProperty, 0);
            // The command is read from the list view's binding context, not from the item, since
            // the item itself is the binding context here.
            deleteButton.SetBinding(Button.CommandProperty, new Binding("BindingContext.RemoveTicketItemCommand", source: this.TicketListView));
            // The "." path passes the swiped item itself as the command parameter.
            deleteButton.SetBinding(Button.CommandParameterProperty, new Binding("."));
            deleteButton.Clicked += root.OnButtonClicked;
            deleteButton.SetValue(Element.AutomationIdProperty, "DeleteButton");
            container.Children.Add(deleteButton);

            object iconsFont;
            // Page resources are checked first; if the key is missing there, the application
            // indexer is used, which throws KeyNotFoundException when the key is missing there
            // too.
            if (!root.Resources.TryGetValue("IconsFont", out iconsFont))
            {
                iconsFont = Application.Current.Resources["IconsFont"];
            }

            // InputTransparent lets taps on the icon, which sits above the button, reach the
            // button.
            var deleteLabel = new Label
            {
                InputTransparent = true,
                TextColor = Color.White,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            // The resource must be an OnPlatform<string>, converted here to the font name for the
            // running platform.
            deleteLabel.FontFamily = (string)(OnPlatform<string>)iconsFont;
            deleteLabel.Text = "\uf2ed"; // Remove
            container.Children.Add(deleteLabel);

            return container;
        }
    }
}
