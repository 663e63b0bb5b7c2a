/*
 * Creates a control template whose factory builds a new horizontal StackLayout each time it is
 * applied. The layout holds two ContentPresenters filled by TemplateBinding from the templated
 * control's AnimationContent and BusyContent. The animation comes first, and the busy content
 * follows, start-aligned and vertically centred.
 */
using SELROZO.Anywhere.ViewModels;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.ContentViews
{
    public partial class ProductDetailContentView : ContentView
    {
        private static ControlTemplate CreateBusyContentTemplate()
        {
            return new ControlTemplate(() =>
            {
                var layout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal
                };

                var animationPresenter = new ContentPresenter();
                animationPresenter.SetBinding(ContentPresenter.ContentProperty, new TemplateBinding("AnimationContent"));
                layout.Children.Add(animationPresenter);

                var busyPresenter = new ContentPresenter
                {
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.Center
                };
                busyPresenter.SetBinding(ContentPresenter.ContentProperty, new TemplateBinding("BusyContent"));
                layout.Children.Add(busyPresenter);

                return layout;
            });
        }
    }
}
