/*
 * Selects the template for each step of the shift-mode flow by the step's runtime type, with the
 * add-user template also serving as the fallback.
 */
using Xamarin.Forms;
using SELROZO.Anywhere.ViewModels;

namespace SELROZO.Anywhere.Views.TemplateSelectors
{
    public class ShiftModeTemplateSelector : DataTemplateSelector
    {
        public DataTemplate AddShiftUserTemplate { get; set; }

        public DataTemplate AdminAuthenticationTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // Null or any other type falls through to the final branch.
            if (item is AddShiftUserStep)
                return AddShiftUserTemplate;
            else if (item is AdminAuthenticationStep)
                return AdminAuthenticationTemplate;
            else
                return AddShiftUserTemplate;
        }
    }
}
