/*
 * Maps each of three step view models to its own template by runtime type, and gives anything else
 * the step-one template.
 */
using Xamarin.Forms;
using SELROZO.Anywhere.ViewModels;

namespace SELROZO.Anywhere.Views.TemplateSelectors
{
	public class SocketMobileTemplateSelector : DataTemplateSelector
	{
		public DataTemplate Step1Template { get; set; }

		public DataTemplate Step2Template { get; set; }

		public DataTemplate Step3Template { get; set; }
		
		protected override DataTemplate OnSelectTemplate( object item, BindableObject container )
		{
			// The step-one template is the starting value and is also what the first and final
			// branches assign, so null or unknown items end up with it.
			DataTemplate template = Step1Template;

            if (item is SocketMobileStep1 )
            {
                template = Step1Template;
				}
            else if (item is SocketMobileStep2)
            {
                template = Step2Template;
            }
            else if (item is SocketMobileStep3 )
            {
                template = Step3Template;
            }
            else
            {
                template = Step1Template;
            }

			return template;
		}
	}
}
