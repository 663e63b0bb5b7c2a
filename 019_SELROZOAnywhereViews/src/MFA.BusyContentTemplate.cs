/*
 * Builds the MFA page's busy indicator template, which BusyContentTemplateLoader expands into a
 * fresh view each time it is asked. The root is just a stack of the templated control's animation
 * content over its busy content, with no grid, overlay or frame around them.
 */
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
    public partial class MFA : BaseContentPage<MFAViewModel>
    {
        private static ControlTemplate CreateBusyContentTemplate()
        {
            return new ControlTemplate(() =>
            {
                var animationPresenter = new ContentPresenter();
                animationPresenter.SetBinding(ContentPresenter.ContentProperty,
                    new Binding("AnimationContent", source: RelativeBindingSource.TemplatedParent));

                var busyPresenter = new ContentPresenter
                {
                    HorizontalOptions = LayoutOptions.Center
                };
                // Like the animation presenter, this reads from the templated parent, so both
                // follow the busy indicator's own properties.
                busyPresenter.SetBinding(ContentPresenter.ContentProperty,
                    new Binding("BusyContent", source: RelativeBindingSource.TemplatedParent));

                return new StackLayout
                {
                    Children =
	    {
                        animationPresenter,
		        busyPresenter
                    }
                };
            });
        }
    }
}
