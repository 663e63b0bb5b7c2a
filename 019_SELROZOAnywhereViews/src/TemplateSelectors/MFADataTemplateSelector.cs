/*
 * Chooses between two templates for the MFA flow, based only on whether the bound item is a
 * VerificationStep.
 */
using Xamarin.Forms;
using SELROZO.Anywhere.ViewModels;


namespace SELROZO.Anywhere.Views.TemplateSelectors
{
    public class MFADataTemplateSelector : DataTemplateSelector
    {

        public DataTemplate VerificationTemplate { get; set; }

        public DataTemplate CodeTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is VerificationStep)
                return VerificationTemplate;

            // Every item that is not a VerificationStep, null included, gets the code template,
            // since no separate type check guards it.
            return CodeTemplate;
        }
    }
}
