/*
 * Builds the view shown while a checkout payment is processing. It consists of a running busy
 * indicator, a fixed "Processing Payment..." label and a slow-processing notice, stacked and
 * centered inside a grid. Only the notice is data-bound: it shows or hides according to
 * ShowSlowProcessing on whatever binding context the template content receives.
 */
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.ViewModels.Models.Checkout;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProcessCheckout : BaseContentPage<ProcessCheckoutViewModel>
    {
        private DataTemplate CreateProcessingPaymentTemplate()
        {
            // The factory lambda runs each time the template is instantiated, so every use gets
            // new controls.
            return new DataTemplate(() =>
            {
                var busyIndicator = new RadBusyIndicator
                {
                    AnimationType = AnimationType.Animation10,
                    VerticalOptions = LayoutOptions.Center,
                    AnimationContentColor = (Color)Application.Current.Resources["PrimaryGreenColor"],
                    AnimationContentHeightRequest = 100d,
                    AnimationContentWidthRequest = 100d,
                    IsBusy = true
                };

                var processingLabel = new Label
                {
                    FontSize = 24d,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                    FontFamily = "GlobalMedium",
                    Text = "Processing Payment..."
                };

                var slowProcessingLabel = new Label
                {
                    FontSize = 20d,
                    LineBreakMode = LineBreakMode.WordWrap,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                    FontFamily = "GlobalMedium",
                    Text = "This is taking a little longer than expected, please wait..."
                };
                // The path is resolved against the inherited BindingContext. That object must
                // expose a property with this name, or the label keeps its default visibility.
                slowProcessingLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(ProcessPaymentHandler.ShowSlowProcessing));

                var stack = new StackLayout
                {
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    Spacing = 20d
                };
                // The order in which the children are added sets their order from top to bottom.
                stack.Children.Add(busyIndicator);
                stack.Children.Add(processingLabel);
                stack.Children.Add(slowProcessingLabel);

                var grid = new Grid();
                grid.Children.Add(stack);
                return grid;
            });
        }
    }
}
