/*
 * Builds the settings page and a busy overlay template: a half-transparent black layer under a
 * centered frame that shows two pieces of content taken from the templated control.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;

namespace SELROZO.Anywhere.Views
{    
    public partial class Settings : SELROZO.Anywhere.Common.Pages.BaseContentPage<SettingsViewModel>
    {
        public Settings()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Each read creates a new ControlTemplate, whose factory builds a fresh layout for every
        /// control it is applied to.
        /// </summary>
        private static ControlTemplate BusyIndicatorTemplate => new ControlTemplate(CreateBusyIndicatorLayout);

        private static object CreateBusyIndicatorLayout()
        {
            var grid = new Grid();
            // Gives the built tree its own name scope, separate from the page's.
            NameScope.SetNameScope(grid, new NameScope());

            // Added first so it sits beneath the frame; both share the grid's single cell.
            grid.Children.Add(new BoxView
            {
                BackgroundColor = Color.Black,
                Opacity = 0.5
            });

            var animationPresenter = new ContentPresenter();
            // The binding name must match a property on the templated control.
            animationPresenter.SetBinding(ContentPresenter.ContentProperty, new TemplateBinding("AnimationContent"));

            var busyPresenter = new ContentPresenter
            {
                HorizontalOptions = LayoutOptions.Center
            };
            busyPresenter.SetBinding(ContentPresenter.ContentProperty, new TemplateBinding("BusyContent"));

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
        }
    }
}
