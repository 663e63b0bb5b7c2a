/*
 * Builds the login page's busy indicator template. It stacks the templated control's animation
 * content above its horizontally centered busy content, in a plain grid with no overlay or frame.
 */
using SELROZO.Anywhere.Service;
using SELROZO.Anywhere.Core.Services;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.Common.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Essentials;

namespace SELROZO.Anywhere.Views
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Login : BaseContentPage<LoginViewModel>
    {
        private static ControlTemplate CreateBusyContentTemplate()
        {
            return new ControlTemplate(() =>
            {
                var animationPresenter = new ContentPresenter();
                // A binding whose source is the templated parent works like TemplateBinding: it
                // reads AnimationContent from the control that applies this template.
                animationPresenter.SetBinding(ContentPresenter.ContentProperty, new Binding("AnimationContent", source: RelativeBindingSource.TemplatedParent));

                var busyPresenter = new ContentPresenter { HorizontalOptions = LayoutOptions.Center };
                busyPresenter.SetBinding(ContentPresenter.ContentProperty, new Binding("BusyContent", source: RelativeBindingSource.TemplatedParent));

                var stack = new StackLayout();
                stack.Children.Add(animationPresenter);
                stack.Children.Add(busyPresenter);

                var grid = new Grid();
                // The grid is the template's root, and the stack is its only child.
                grid.Children.Add(stack);
                return grid;
            });
        }
    }
}
