/*
 * Holds end-of-day figures for a closeout receipt: taxable and non-taxable sales, tax, totals per
 * tender type, and bill and coin counts per denomination.
 */
using System.Collections.Generic;

namespace CALNOREN.Payments.Printers.Common.Models
{
    public class CloseOutSalesSummary
    {
        public string UserId { get; set; }

        public decimal TaxableSales { get; set; }

        public decimal NonTaxableSales { get; set; }

        public decimal TotalSalesBeforeTax { get; set; }

        public decimal SalesTax { get; set; }

        public decimal TotalSalesWithTax { get; set; }

        public decimal TotalCash { get; set; }

        public decimal TotalCheck { get; set; }

        public decimal TotalCredit { get; set; }

        public decimal Offset { get; set; }

        public decimal TotalPayments { get; set; }

        /// <summary>
        /// Computed rather than stored, and it counts cash and check only, leaving credit out;
        /// 120.00 cash plus 30.00 check gives 150.00.
        /// </summary>
        public decimal TotalDeposit => TotalCash + TotalCheck;

        public string Notes { get; set; }

        public bool IsBlindCount { get; set; }

        public List<EODBillDetailsReceipt> EODBillDetailsReceitpt { get; set; }

        public List<EODCoinDetailsReceipt> EODCoinDetailsReceitpt { get; set; }
    }

    /// <summary>
    /// One bill denomination row: a whole-number face value, the counted quantity and its amount.
    /// </summary>
    public class EODBillDetailsReceipt
    {
        public int BillValue { get; set; }
        public int BillCount { get; set; }
        public decimal BillAmount { get; set; }
    }


    public class EODCoinDetailsReceipt
    {
        /// <summary>
        /// CoinValue is decimal, unlike the int BillValue, so fractional face values fit.
        /// </summary>
        public decimal CoinValue { get; set; }
        public int CoinCount { get; set; }
        public decimal CoinAmount { get; set; }
    }
}
