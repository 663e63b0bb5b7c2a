/*
 * Builds a busy overlay for a templated control: a white backdrop filling the grid, and a centered
 * frame that holds the template's AnimationContent above its BusyContent. The backdrop and the
 * frame both bind their visibility to IsBusy, so the overlay shows only while busy.
 */
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Service;
using SELROZO.Anywhere.ViewModels;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
    public partial class Settings : BaseContentPage<SettingsViewModel>
    {
        private static object LoadBusyTemplate()
        {
            var grid = new Grid();

            var backdrop = new BoxView { BackgroundColor = Color.White };
            backdrop.SetBinding(VisualElement.IsVisibleProperty, "IsBusy");
            grid.Children.Add(backdrop);

            var frame = new Frame
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            frame.SetBinding(VisualElement.IsVisibleProperty, "IsBusy");

            var animation = new ContentPresenter();
            // TemplateBinding reads AnimationContent from the control this template is applied to,
            // not from the binding context.
            animation.SetBinding(ContentPresenter.ContentProperty, new TemplateBinding("AnimationContent"));

            var busyContent = new ContentPresenter { HorizontalOptions = LayoutOptions.Center };
            busyContent.SetBinding(ContentPresenter.ContentProperty, new TemplateBinding("BusyContent"));

            var stack = new StackLayout();
            stack.Children.Add(animation);
            stack.Children.Add(busyContent);
            frame.Content = stack;

            // The frame is added after the backdrop, so it is drawn on top of it in the same grid
            // cell.
            grid.Children.Add(frame);
            return grid;
        }
    }
}
