/*
 * Builds the read-only blind count summary for the end-of-day reconciliation page. The one method
 * stacks ten labels, each with a text binding that names no source. Each label therefore reads its
 * value from whatever binding context the returned view inherits once it is placed on the page.
 */
namespace SELROZO.Anywhere.Views
{
    using System.Xml.Serialization;
    using SELROZO.Anywhere.Common.Pages;
    using SELROZO.Anywhere.ViewModels;
    using Xamarin.Forms;
    using Xamarin.Forms.PlatformConfiguration;

    /// <summary>
    /// Reconciliation screen.
    /// </summary>
    public partial class EndOfDayReconciliation : BaseContentPage<EndOfDayReconciliationViewModel>
    {
        /// <summary>
        /// Builds the blind count summary, bound to an <see cref="EndOfDayBlindCountSummaryStep"/>.
        /// </summary>
        private View CreateBlindCountSummaryView()
        {
            // Children are added in the order they should appear; a plain StackLayout stacks
            // vertically, so the first label added is the one shown at the top.
            var layout = new StackLayout();

            var startingCash = new Label();
            // Only this path is built with nameof, so renaming StartingCash on the step type is
            // caught at compile time; the string paths below are not checked that way.
            startingCash.SetBinding(Label.TextProperty, nameof(EndOfDayBlindCountSummaryStep.StartingCash));
            layout.Children.Add(startingCash);

            var taxableSales = new Label();
            // Dotted paths walk through the EODSalesSummary object on the binding context; if that
            // object is null or a member name does not match, the label stays empty instead of
            // throwing.
            taxableSales.SetBinding(Label.TextProperty, "EODSalesSummary.TaxableSales");
            layout.Children.Add(taxableSales);

            var nonTaxableSales = new Label();
            nonTaxableSales.SetBinding(Label.TextProperty, "EODSalesSummary.NonTaxableSales");
            layout.Children.Add(nonTaxableSales);

            var totalSalesBeforeTax = new Label();
            totalSalesBeforeTax.SetBinding(Label.TextProperty, "EODSalesSummary.TotalSalesBeforeTax");
            layout.Children.Add(totalSalesBeforeTax);

            var salesTax = new Label();
            salesTax.SetBinding(Label.TextProperty, "EODSalesSummary.SalesTax");
            layout.Children.Add(salesTax);

            var totalSalesWithTax = new Label();
            totalSalesWithTax.SetBinding(Label.TextProperty, "EODSalesSummary.TotalSalesWithTax");
            layout.Children.Add(totalSalesWithTax);

            var cash = new Label();
            cash.SetBinding(Label.TextProperty, "EODSalesSummary.Cash");
            layout.Children.Add(cash);

            var check = new Label();
            check.SetBinding(Label.TextProperty, "EODSalesSummary.Check");
            layout.Children.Add(check);

            var creditCard = new Label();
            creditCard.SetBinding(Label.TextProperty, "EODSalesSummary.CreditCard");
            layout.Children.Add(creditCard);

            var totalPayments = new Label();
            totalPayments.SetBinding(Label.TextProperty, "EODSalesSummary.TotalPayments");
            layout.Children.Add(totalPayments);

            return layout;
        }
    }
}
