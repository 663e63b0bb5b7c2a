/*
 * End-of-day models per user: an amount count by credit, check and cash with detail lists, check
 * details, a sales summary split into taxable and non-taxable sales and payments, and a summary
 * with short amount, deposit and notes. Only MobileEODAmountCount derives a value; every other
 * total is stored as set, and nothing checks that totals agree.
 */
using SELROZO.Anywhere.Models;
using System.Collections.Generic;

namespace SELROZO.Anywhere.Service.Common.Models
{
    public class MobileEODAmountCount
    {
        public string UserId { get; set; }

        public decimal CreditTotal { get; set; }

        public decimal CheckTotal { get; set; }

        public decimal CashTotal { get; set; }

        /// <summary>
        /// Summed on every read and has no setter, so it always matches the three totals; for
        /// example 10.50 credit + 20.00 check + 5.25 cash gives 35.75.
        /// </summary>
        public decimal GrandTotal
        {
            get
            {
                return CreditTotal + CheckTotal + CashTotal;
            }
        }

        /// <summary>
        /// Both detail lists start null until assigned.
        /// </summary>
        public List<MobileCheckDetails> CheckDetails { get; set; }

        public List<MobileCreditCardDetails> CreditCardDetails { get; set; }
    }

    public class MobileCheckDetails
    {
        public string CheckNumber { get; set; }

        public decimal Amount { get; set; }
    }

    public class MobileEODSalesSummary
    {
        public string UserID { get; set; }

        public decimal TaxableSales { get; set; }

        public decimal NonTaxableSales { get; set; }

        public decimal TotalSalesBeforeTax { get; set; }

        public decimal SalesTax { get; set; }

        public decimal TotalSalesWithTax { get; set; }

        public decimal Cash { get; set; }

        public decimal Check { get; set; }

        public decimal CreditCard { get; set; }

        public decimal TotalPayments { get; set; }

        public List<MobileCreditCardDetails> CreditCardDetails { get; set; }

        public List<MobileCheckDetail> MobileCheckDetail { get; set; }
    }

    public class MobileEODSummary
    {
        public string UserId { get; set; }

        public decimal CreditTotal { get; set; }

        public decimal CheckTotal { get; set; }

        public decimal CashTotal { get; set; }

        public decimal ShortAmount { get; set; }

        /// <summary>
        /// Unlike MobileEODAmountCount, this GrandTotal is stored, not summed from the three
        /// totals.
        /// </summary>
        public decimal GrandTotal { get; set; }

        public decimal TotalDeposit { get; set; }

        public string Notes { get; set; }
    }
}
