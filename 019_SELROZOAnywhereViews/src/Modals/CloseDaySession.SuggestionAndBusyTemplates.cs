/*
 * Builds, in code, two templates for the close-day modal: a list cell that shows a suggestion's
 * Value and sends a tap to the view model's UserSelectedCommand, and a busy overlay that dims the
 * page and centers a frame holding the animation above the busy content.
 */
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Modals
{
    public partial class CloseDaySession : BaseContentPage<CloseDaySessionViewModel>
    {
        private DataTemplate CreateSuggestionItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var tapGestureRecognizer = new TapGestureRecognizer();
                // The command comes from ShiftModeView's BindingContext, not the cell's own,
                // because each cell's context is its list item rather than the page's view model.
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.UserSelectedCommand", source: ShiftModeView));
                // The "." path passes the whole tapped item as the command parameter.
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                // SuggestionView_Tapped is raised on each tap as well as the command.
                tapGestureRecognizer.Tapped += SuggestionView_Tapped;

                var label = new Label
                {
                    FontSize = new OnIdiom<double> { Phone = 14, Tablet = 21 },
                    Margin = new Thickness(5, 10, 0, 0),
                    TextColor = Color.Black,
                    AutomationId = "SelectShiftUserFullName"
                };
                label.SetBinding(Label.TextProperty, "Value");
                label.GestureRecognizers.Add(tapGestureRecognizer);

                return new ViewCell { View = label };
            });
        }

        private ControlTemplate CreateBusyOverlayTemplate()
        {
            return new ControlTemplate(() =>
            {
                var grid = new Grid();
                // Added first so it lies under the frame, since later grid children draw on top.
                grid.Children.Add(new BoxView
                {
                    BackgroundColor = Color.Black,
                    Opacity = 0.5
                });

                var animationPresenter = new ContentPresenter();
                // TemplateBinding reads AnimationContent from the control that applies this
                // template.
                animationPresenter.SetBinding(ContentPresenter.ContentProperty, new TemplateBinding("AnimationContent"));

                var busyPresenter = new ContentPresenter
                {
                    HorizontalOptions = LayoutOptions.Center
                };
                busyPresenter.SetBinding(ContentPresenter.ContentProperty, new TemplateBinding("BusyContent"));

                var stackLayout = new StackLayout();
                stackLayout.Children.Add(animationPresenter);
                stackLayout.Children.Add(busyPresenter);

                grid.Children.Add(new Frame
                {
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    Content = stackLayout
                });

                return grid;
            });
        }
    }
}
