/*
 * Sets up the end-of-day reconciliation page. The constructor attaches item templates to the bill
 * and check lists and gives the step slide view a selector that maps four steps to their views.
 * Two handlers close a picker after a selection and keep the view model's remaining-character text
 * in step with an entry.
 */
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using System;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views;

public partial class EndOfDayReconciliation : BaseContentPage<EndOfDayReconciliationViewModel>
{
    public EndOfDayReconciliation()
    {
        // Must come first, because the named lists, the slide view and the summary resource only
        // exist once the XAML is loaded.
        InitializeComponent();
        BindableLayout.SetItemTemplate(BillDetailsList, new DataTemplate(LoadBillDetailsTemplate));
        BindableLayout.SetItemTemplate(CheckDetailsList, CreateCheckDetailsTemplate());
        StepsSlideView.ItemTemplateSelector = new TemplateSelectors.EndOfDayTemplateSelector
        {
            StepOne = new DataTemplate(() => new SetupStepTemplate().LoadDataTemplate()),
            StepTwo = new DataTemplate(CreateBlindCountSummaryView),
            StepThree = new DataTemplate(() => EndOfDayCountPage),
            StepFour = (DataTemplate)Resources["SummaryStepTemplate"]
        };
    }

    private void ShiftUsers_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        ((Picker)sender)?.Unfocus();
    }

    private void CharacterEntry_TextChanged(object sender, TextChangedEventArgs e)
    {
        int MaxCharactersAllowed = 1000;
        if (BindingContext is EndOfDayReconciliationViewModel eodVM)
        {
            // Shows the remaining count against the limit; for example, 250 typed characters give
            // "750 / 1000".
            eodVM.CharacterCount = Convert.ToString(MaxCharactersAllowed - e.NewTextValue?.Length) + " / " + MaxCharactersAllowed.ToString();
        }
    }
}
