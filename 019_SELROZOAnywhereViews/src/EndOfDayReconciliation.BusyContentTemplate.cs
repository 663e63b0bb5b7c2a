/*
 * Supplies the page's busy-state control template. A dimming layer covers the whole control, and a
 * centered card on top shows two pieces of content supplied by the templated control.
 */
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views

{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EndOfDayReconciliation
                : BaseContentPage<EndOfDayReconciliationViewModel>
    {
        private static ControlTemplate CreateBusyContentTemplate()
        {
            return new ControlTemplate(() =>
            {
                var overlay = new BoxView
                {
                    BackgroundColor = Color.Black,
                    Opacity = 0.5
                };

                var animationPresenter = new ContentPresenter();
                // TemplateBinding resolves against the control the template is applied to, so that
                // control must expose AnimationContent and BusyContent properties; the animation
                // is stacked above the busy content.
                animationPresenter.SetBinding(ContentPresenter.ContentProperty, new TemplateBinding("AnimationContent"));

                var busyPresenter = new ContentPresenter
                {
                    HorizontalOptions = LayoutOptions.Center
                };
                busyPresenter.SetBinding(ContentPresenter.ContentProperty, new TemplateBinding("BusyContent"));

                var content = new StackLayout();
                content.Children.Add(animationPresenter);
                content.Children.Add(busyPresenter);

                var frame = new Frame
                {
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    Content = content
                };

                var grid = new Grid();
                // With no rows or columns set, both children share the single cell, and the frame
                // is added second so it draws over the 50% black overlay.
                grid.Children.Add(overlay);
                grid.Children.Add(frame);
                return grid;
            });
        }
    }
}
