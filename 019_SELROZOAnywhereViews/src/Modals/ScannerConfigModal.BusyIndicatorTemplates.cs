/*
 * Builds a busy-indicator template in code: a grid holds a centred frame, and a vertical stack in
 * that frame shows the templated parent's AnimationContent above its BusyContent.
 */
using Xamarin.Forms;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;

namespace SELROZO.Anywhere.Views.Modals
{
	public partial class ScannerConfigModal : BaseContentPage<ScannerConfigViewModel>
    {
		private sealed class BusyIndicatorTemplates
		{
			internal sealed class BusyContentTemplate {
				public BusyContentTemplate() {}
				internal object LoadDataTemplate()
				{

					var rootGrid = new Grid();
					// Gives the template's root its own name scope, so names inside one instance
					// stay separate from the page's.
					Xamarin.Forms.Internals.NameScope.SetNameScope(rootGrid, new Xamarin.Forms.Internals.NameScope());
					var frame = new Frame { HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center };
					var sk = new StackLayout();
					var contentPresenter = new ContentPresenter();
					var contentPresenter2 = new ContentPresenter ();

					 
					// TemplateBinding reads from the control the template is applied to, not from
					// the BindingContext.
					contentPresenter.SetBinding(ContentPresenter.ContentProperty, new TemplateBinding("AnimationContent"));
					sk.Children.Add(contentPresenter);



					contentPresenter2.SetBinding(ContentPresenter.ContentProperty, new TemplateBinding("BusyContent"));

					contentPresenter2.HorizontalOptions = LayoutOptions.Center;
					sk.Children.Add(contentPresenter2);
					frame.Content = sk;
					rootGrid.Children.Add(frame);
					return rootGrid;
				}
			}
		}
	}
}
