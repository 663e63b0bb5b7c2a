/*
 * Hooks the page to its reconciliation view model whenever the binding context changes, copying
 * over the success callback, submission button and title, and showing the deposit layout for bank
 * deposits. While the count page is showing, the back button returns to the reconciliation page
 * instead of leaving.
 */
namespace SELROZO.Anywhere.Views
{
    using SELROZO.Anywhere.Common.Pages;
    using SELROZO.Anywhere.Models;
    using SELROZO.Anywhere.ViewModels;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EndOfDayReconciliation : BaseContentPage<EndOfDayReconciliationViewModel>
    {
        /// <summary>
        /// Cleared for each new view model, and read by the back-button handler.
        /// </summary>
        private bool onCountPage = false;

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if (BindingContext is EndOfDayReconciliationViewModel eodViewModel)
            {
                eodViewModel.OnEODSuccess = OnEODSuccess;
                EODSubmissionButtonInvokable = eodViewModel.EODSubmissionButtonInvokable;
                HeaderTitle = eodViewModel.HeaderTitle;
                onCountPage = false;

                // Only a bank deposit swaps the wrappers; other operations keep the visibility set
                // in XAML.
                if (eodViewModel.Operation == Common.Services.Models.SafeOperationTypes.DEPOSITTOBANK)
                {
                    EODScreenWrapper.IsVisible = false;
                    DepositEODScreenWrapper.IsVisible = true;
                }
            }
        }

        protected override bool OnBackButtonPressed()
        {
            if (onCountPage)
            {
                (BindingContext as EndOfDayReconciliationViewModel)?
                    .GoToEODPage();

                // Returning true consumes the back press, so the page is not popped.
                return true;
            }

            return base.OnBackButtonPressed();
        }
    }
}
