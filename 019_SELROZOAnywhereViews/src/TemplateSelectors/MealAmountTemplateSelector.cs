/*
 * Chooses how a meal amount is shown: items of type FixedMealAmount get the fixed template and
 * every other item gets the custom one.
 */
using Xamarin.Forms;
using SELROZO.Anywhere.ViewModels.Models;

namespace SELROZO.Anywhere.Views.TemplateSelectors
{
    public class MealAmountTemplateSelector : DataTemplateSelector
    {
        public DataTemplate CustomMealAmountTemplate { get; set; }

        public DataTemplate FixedMealAmountTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is FixedMealAmount)
            {
                return FixedMealAmountTemplate;
            }
            // Null and unmatched items also land here.
            return CustomMealAmountTemplate;
        }
    }
}
