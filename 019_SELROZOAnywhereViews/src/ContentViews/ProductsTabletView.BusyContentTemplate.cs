/*
 * Builds the visual tree for a busy overlay: a dimmed backdrop under a centered frame that stacks
 * two presenters, whose content comes from the templated parent's AnimationContent and BusyContent
 * properties.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using SELROZO.Anywhere.ViewModels;

namespace SELROZO.Anywhere.Views.ContentViews
{
    public partial class ProductsTabletView : ContentView
    {
        /// <summary>
        /// Each call builds a new tree, so no element is shared between uses.
        /// </summary>
        private object LoadDataTemplate()
        {
            var animationPresenter = new ContentPresenter();
            // A TemplatedParent source resolves only once this tree is applied as a control
            // template.
            animationPresenter.SetBinding(ContentPresenter.ContentProperty, new Binding("AnimationContent", source: RelativeBindingSource.TemplatedParent));
            var busyPresenter = new ContentPresenter
            {
                HorizontalOptions = LayoutOptions.Center
            };
            busyPresenter.SetBinding(ContentPresenter.ContentProperty, new Binding("BusyContent", source: RelativeBindingSource.TemplatedParent));

            var grid = new Grid()
            {
                Children =
                {
                    new BoxView() {
                          // Children have no row or column set, so both share one cell; this
                          // half-opaque box comes first and lies beneath the frame.
                          BackgroundColor = Color.Black, Opacity = 0.5},
                    new Frame
                    {
                        HorizontalOptions = LayoutOptions.Center,
                        VerticalOptions = LayoutOptions.Center,
                        Content = new StackLayout
                        {
                            Children =
                            {
                                animationPresenter,
                                busyPresenter
                            }
                        }
                    }
                }
            };
            // A separate name scope keeps names inside the grid from clashing with the enclosing
            // page's names.
            NameScope.SetNameScope(grid, new NameScope());
            return grid;
        }
    }
}
