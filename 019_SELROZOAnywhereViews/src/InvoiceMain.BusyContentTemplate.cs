/*
 * Builds the invoice page's busy indicator template. A grid holds a half-transparent black overlay
 * and, centered above it, a frame. The frame shows the templated control's animation content above
 * its busy content. The grid is built fresh each time the template is applied.
 */
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views
{
    using SELROZO.Anywhere.Common.Pages;
    using SELROZO.Anywhere.ViewModels;
    using System.CodeDom.Compiler;
    using Telerik.XamarinForms.Input;
    using Xamarin.Forms.Internals;
    using Xamarin.Forms.Xaml;

    public partial class InvoiceMain : BaseContentPage<InvoiceMainViewModel>
    {
        private ControlTemplate CreateBusyContentTemplate()
        {
            return new ControlTemplate(() =>
            {
                var grid = new Grid();
                // Each applied copy gets its own name scope, so names registered inside one copy
                // do not clash with another.
                NameScope.SetNameScope(grid, new NameScope());

                var overlay = new BoxView
                {
                    BackgroundColor = Color.Black,
                    Opacity = 0.5
                };
                grid.Children.Add(overlay);

                var frame = new Frame
                {
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center
                };

                var stack = new StackLayout();

                var animationPresenter = new ContentPresenter();
                animationPresenter.SetBinding(ContentPresenter.ContentProperty, new TemplateBinding("AnimationContent"));
                stack.Children.Add(animationPresenter);

                var busyPresenter = new ContentPresenter
                {
                    HorizontalOptions = LayoutOptions.Center
                };
                busyPresenter.SetBinding(ContentPresenter.ContentProperty, new TemplateBinding("BusyContent"));
                stack.Children.Add(busyPresenter);

                frame.Content = stack;
                // Added after the overlay so the frame draws above the dimmed background.
                grid.Children.Add(frame);

                return grid;
            });
        }
    }
}
