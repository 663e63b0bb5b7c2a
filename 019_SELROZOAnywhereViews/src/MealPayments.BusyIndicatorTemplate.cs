/*
 * Builds a ControlTemplate for a busy indicator: a half-transparent black layer over the whole
 * area, with a centered frame that stacks content taken from the templated control.
 */
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.Common;
using Microsoft.AppCenter.Analytics;
using Xamarin.Essentials;
using Xamarin.Forms;
using Microsoft.AppCenter.Crashes;
using Telerik.XamarinForms.DataControls.ListView;
using SELROZO.Anywhere.Common.Pages;
using Xamarin.CommunityToolkit.Effects;
using SELROZO.Anywhere.Service.Common;

namespace SELROZO.Anywhere.Views
{
    public partial class MealPayments : BaseContentPage<MealPaymentViewModel>
	{
        private static ControlTemplate CreateBusyIndicatorTemplate()
        {
            // The factory runs each time the template is applied, so each control gets its own
            // element tree.
            return new ControlTemplate(() =>
            {
                // Children with no row or column set share the single cell, so later children draw
                // on top of earlier ones.
                var overlay = new Grid();

                overlay.Children.Add(new BoxView
                {
                    BackgroundColor = Color.Black,
                    Opacity = 0.5
                });

                var busyStack = new StackLayout();

                var animationPresenter = new ContentPresenter();
                // Resolved against the control using this template; if it has no AnimationContent
                // property, the presenter stays empty.
                animationPresenter.SetBinding(ContentPresenter.ContentProperty,
                    new Binding("AnimationContent", source: RelativeBindingSource.TemplatedParent));
                busyStack.Children.Add(animationPresenter);

                var busyContentPresenter = new ContentPresenter
                {
                    HorizontalOptions = LayoutOptions.Center
                };
                busyContentPresenter.SetBinding(ContentPresenter.ContentProperty,
                    new Binding("BusyContent", source: RelativeBindingSource.TemplatedParent));
                busyStack.Children.Add(busyContentPresenter);

                // Added after the BoxView so the frame sits above the dimming layer.
                overlay.Children.Add(new Frame
                {
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    Content = busyStack
                });

                return overlay;
            });
        }
	}
}
