/*
 * Builds the overlay shown while the view is busy: a dimming layer, then a centered frame stacking
 * an animation and the busy content, each pulled in by template binding from the control applying
 * the template.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.ViewModels;

namespace SELROZO.Anywhere.Views.ContentViews
{
    public partial class MainView : ContentView
    {
        private static object LoadBusyContentTemplate()
        {
			var animationPresenter = new ContentPresenter();
			// TemplateBinding resolves against the templated parent, so that parent must expose
			// AnimationContent.
			animationPresenter.SetBinding(ContentPresenter.ContentProperty, new TemplateBinding("AnimationContent"));

			var busyPresenter = new ContentPresenter
			{
				HorizontalOptions = LayoutOptions.Center
			};
			busyPresenter.SetBinding(ContentPresenter.ContentProperty, new TemplateBinding("BusyContent"));

			return new Grid
			{
				Children =
				{
					new BoxView
					{
						// Added first, so it draws beneath the frame; at half opacity it dims what
						// lies behind.
						BackgroundColor = Color.Black,
						Opacity = 0.5
					},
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
        }
    }
}
