/*
 * Sales and payment totals for one user's day, with check and card detail lines. TotalPayments is
 * the only computed value. The taxable, non-taxable, tax and before/after-tax figures are stored
 * as given and are not reconciled against each other here.
 */
using System.Collections.Generic;

namespace SELROZO.Anywhere.Models
{
    public class EODSalesSummary
    {
        public string UserId { get; set; }

        public decimal TaxableSales { get; set; }

        public decimal NonTaxableSales { get; set; }

        public decimal TotalSalesBeforeTax { get; set; }

        public decimal SalesTax { get; set; }

        public decimal TotalSalesWithTax { get; set; }

        public decimal Cash { get; set; }

        public decimal Check { get; set; }

        public decimal CreditCard { get; set; }

        /// <summary>
        /// Example: cash 100 + check 25 + card 60.50 = 185.50.
        /// </summary>
        public decimal TotalPayments => Cash + Check + CreditCard;

        /// <summary>
        /// Neither detail list is initialized, so each is null unless set.
        /// </summary>
        public List<MobileCheckDetail> MobileCheckDetail { get; set; }

        public List<MobileCreditCardDetails> CreditCardDetails { get; set; }
    }
    public class MobileCheckDetail
    {
        public string CheckNumber { get; set; }

        public decimal CheckAmount { get; set; }
    }
    public class MobileCreditCardDetails
    {
        public string CardNumber { get; set; }

        public decimal Amount { get; set; }
    }
}
