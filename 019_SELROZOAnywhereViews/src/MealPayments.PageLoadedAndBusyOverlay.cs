/*
 * Sizes a three-column, swipeable meal payment list from the screen dimensions. Once content
 * loads, it fills a busy container from named data templates, starts a pin colour animation and
 * then shows the display grid. A static factory builds an overlay template. It places a
 * half-opaque black box under a centred frame that stacks the templated parent's AnimationContent
 * and BusyContent.
 */
using System.Linq;
using SELROZO.Anywhere.Common.Code.Helpers.Extensions;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Telerik.XamarinForms.DataControls.ListView;
using Telerik.XamarinForms.DataControls.ListView.Commands;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZXing.Net.Mobile.Forms;

namespace SELROZO.Anywhere.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MealPayments : BaseContentPage<MealPaymentViewModel>
    {
        protected override void OnPageDisplayed()
        {
            InitializeSwipeButtonCommands();

            // The `as` cast gives null for a non-grid layout, so only the column count is skipped
            // while the item size is still set. A 900×900 screen gives items 180 high and 300
            // wide.
            RadListViewGridLayout gridLayout = MealPaymentList.LayoutDefinition as RadListViewGridLayout;
            MealPaymentRadListViewItemTemplate.Height = ScreenHeight / 5; //based on the design spacing.
            MealPaymentRadListViewItemTemplate.Width = ScreenWidth / 3; //based on the design spacing.
            if (gridLayout != null)
                gridLayout.ColumnCount = 3;

            // Doubles whatever threshold is already set, so the result is relative to the current
            // value, not a fixed number. The offset on the next line is 30 on a 900-high screen.
            MealPaymentList.ItemSwipeThreshold = (MealPaymentList.ItemSwipeThreshold * 2);
            MealPaymentList.ItemSwipeOffset = ScreenHeight / 30;
        }

        protected override void OnContentPageLoaded()
        {
            MealPaymentList.Margin = ContentPresenter.Padding; 
            MealPaymentList.Padding = ContentPresenter.Padding;

            if (DataTemplates.ContainsKey("AnimationTemplate"))
            {
                // The block below only runs when the stored value really is a DataTemplate.
                var dataTemplete = DataTemplates.TryGetValue("AnimationTemplate", out object values);
                if (dataTemplete && values is DataTemplate)
                {
                    // The busy content is created only while the container is still empty and at
                    // least two templates exist.
                    if (DataTemplates.Values.Count > 1 && BusyContentTemplateContainer.Content == null)
                    {
                        // Picks by position in the values collection: the second entry when
                        // "BusyContentTemplate" is present, otherwise the first.
                        var originalTemplateIndex = DataTemplates.ContainsKey("BusyContentTemplate") ? 1 : 0;
                        var objectindex = DataTemplates.Values.ElementAt(originalTemplateIndex);
                        if (objectindex is DataTemplate)
                        {
                            BusyContentTemplateContainer.Content = (objectindex as DataTemplate).CreateContent() as View;
                        }
                    }
                    //use the anination content template as busy template.
                    //it will be used while loading and processing for a payment.
                    BusyContentTemplateContainer.ContentTemplate = values as DataTemplate;

                    PassCodeAnimation = true;

                    // Each lookup may return null, and either miss silently skips the animation.
                    var animations = BusyContentTemplateContainer.FindByAutomationId("animationview") as Grid;
                    if (animations != null)
                    {
                        var pin = animations.FindByName("animationselectedpin") as ContentView;
                        if (pin != null)
                        {
                            // The hex colour comes from the meal payment card settings. The
                            // returned task is tracked through the exception handling service
                            // rather than awaited.
                            pin.AnimateAlterBackgroundColorAsync(Xamarin.Forms.Color.FromHex(ApplicationSettingsService.ApplicationSettings.MealPaymentCard.PassCodeAnimationColor)).TrackTaskExecution(exceptionHandlingService);
                        }
                    }
                }
            }
            // Runs whether or not any template was found, so the grid is always shown.
            ContentPresenter.Content = DisplayGrid;
        }

        private static ControlTemplate CreateBusyOverlayTemplate()
        {
            return new ControlTemplate(() =>
            {
                var overlay = new BoxView
                {
                    BackgroundColor = Xamarin.Forms.Color.Black,
                    Opacity = 0.5
                };

                var animationPresenter = new ContentPresenter();
                // TemplatedParent makes this bind to the control that applies the template, which
                // must expose AnimationContent.
                animationPresenter.SetBinding(ContentPresenter.ContentProperty, new Binding("AnimationContent", source: RelativeBindingSource.TemplatedParent));

                var busyPresenter = new ContentPresenter
                {
                    HorizontalOptions = LayoutOptions.Center
                };
                busyPresenter.SetBinding(ContentPresenter.ContentProperty, new Binding("BusyContent", source: RelativeBindingSource.TemplatedParent));

                var presenters = new StackLayout();
                presenters.Children.Add(animationPresenter);
                presenters.Children.Add(busyPresenter);

                var frame = new Frame
                {
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    Content = presenters
                };

                var root = new Grid();
                // Both children share the grid's single cell, so the frame added later draws over
                // the dimming box.
                root.Children.Add(overlay);
                root.Children.Add(frame);
                return root;
            });
        }
    }
}
