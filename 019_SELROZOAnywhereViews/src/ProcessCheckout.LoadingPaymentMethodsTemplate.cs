/*
 * Builds the busy indicator shown while payment methods load, as a DataTemplate that creates a
 * fresh indicator each time it is used. The indicator's ControlTemplate stacks the animation above
 * a text label, pulling both from the indicator through template bindings. FindStaticResource
 * supplies the animation colour, searching page resources before application resources.
 */
using SELROZO.Anywhere.ViewModels;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views
{
    public partial class ProcessCheckout : Common.Pages.BaseContentPage<ProcessCheckoutViewModel>
    {
        /// <summary>
        /// Creates the template for the busy indicator that is shown while the payment methods are loading.
        /// </summary>
        /// <returns>The busy indicator template</returns>
        private DataTemplate CreateLoadingPaymentMethodsTemplate()
        {
            // The factory lambda runs on every instantiation of the template, so each use gets its
            // own indicator and label instead of sharing one control.
            return new DataTemplate(() =>
            {
                var busyIndicator = new RadBusyIndicator
                {
                    AnimationType = AnimationType.Animation10,
                    AnimationContentHeightRequest = 100d,
                    AnimationContentWidthRequest = 100d,
                    IsBusy = true
                };

                // The type pattern skips the assignment when the key is missing or the value is
                // not a Color, leaving the indicator's default animation colour.
                if (FindStaticResource("PrimaryGreenColor") is Color primaryGreen)
                    busyIndicator.AnimationContentColor = primaryGreen;

                busyIndicator.BusyContent = new Label
                {
                    FontSize = 24d,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                    FontFamily = "GlobalMedium",
                    Text = "Please wait, loading payment methods...",
                    AutomationId = "ProcessingPaymentLabel"
                };

                busyIndicator.BusyContentTemplate = new ControlTemplate(() =>
                {
                    var animationPresenter = new ContentPresenter();
                    // Binding to TemplatedParent reads AnimationContent from the RadBusyIndicator
                    // that applies this ControlTemplate, so its animation appears inside the
                    // custom layout.
                    animationPresenter.SetBinding(ContentPresenter.ContentProperty,
                        new Binding("AnimationContent", source: RelativeBindingSource.TemplatedParent));

                    var contentPresenter = new ContentPresenter
                    {
                        HorizontalOptions = LayoutOptions.Center
                    };
                    // Likewise shows the indicator's BusyContent, which is the label assigned
                    // above.
                    contentPresenter.SetBinding(ContentPresenter.ContentProperty,
                        new Binding("BusyContent", source: RelativeBindingSource.TemplatedParent));

                    var layout = new StackLayout
                    {
                        VerticalOptions = LayoutOptions.CenterAndExpand,
                        HorizontalOptions = LayoutOptions.CenterAndExpand,
                        Spacing = 5d
                    };
                    // Insertion order puts the animation above the text.
                    layout.Children.Add(animationPresenter);
                    layout.Children.Add(contentPresenter);
                    return layout;
                });

                return busyIndicator;
            });
        }

        /// <summary>
        /// Looks up a resource in the page resources and then in the application resources.
        /// </summary>
        /// <param name="key">Resource key</param>
        /// <returns>The resource, or null when it is not found</returns>
        private object FindStaticResource(string key)
        {
            // Page resources are checked first, so a page key shadows an application key of the
            // same name.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            // Returning null on a miss lets the caller's type pattern fall through.
            return null;
        }
    }
}
