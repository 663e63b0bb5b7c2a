/*
 * Defines the control template for the checkout busy indicator: a half-transparent black layer
 * covering the page, with a centered frame on top that stacks the templated control's
 * AnimationContent above its BusyContent. The factory builds a new tree for each control the
 * template is applied to.
 */
using CALNOREN.Card.Reader.Core.Enums;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Modals
{
    public partial class Checkout : BaseContentPage<CheckoutViewModel>
    {
        private static ControlTemplate CreateBusyIndicatorTemplate()
        {
            return new ControlTemplate(() =>
            {
                var grid = new Grid();

                // Added before the frame, so it is drawn beneath it and dims everything behind the
                // indicator.
                grid.Children.Add(new BoxView
                {
                    BackgroundColor = Color.Black,
                    Opacity = 0.5
                });

                var animationPresenter = new ContentPresenter();
                // TemplatedParent makes the path resolve against the control using this template,
                // not against a binding context.
                animationPresenter.SetBinding(ContentPresenter.ContentProperty,
                    new Binding("AnimationContent", source: RelativeBindingSource.TemplatedParent));

                var busyPresenter = new ContentPresenter
                {
                    HorizontalOptions = LayoutOptions.Center
                };
                busyPresenter.SetBinding(ContentPresenter.ContentProperty,
                    new Binding("BusyContent", source: RelativeBindingSource.TemplatedParent));

                var stack = new StackLayout();
                stack.Children.Add(animationPresenter);
                stack.Children.Add(busyPresenter);

                grid.Children.Add(new Frame
                {
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    Content = stack
                });

                return grid;
            });
        }
    }
}
