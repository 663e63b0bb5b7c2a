/*
 * Per-student purchase data for a product. It covers whether the student may buy it, error
 * messages, the quantity left to that student, and the price of each stock option.
 */
using System.Collections.Generic;

namespace SELROZO.Anywhere.Models
{
    public class ProductStudentData
    {
        public string StudentNumber { get; set; }

        public bool CanStudentPurchase { get; set; }

        public string[] ErrorMessages { get; set; }

        public int QuantityAvailableToStudent { get; set; }

        public List<StockOptionModel> StockOptions { get; set; }
    }

    /// <summary>
    /// A stock option's ID and price, as returned within the per-student product data.
    /// </summary>
    public class StockOptionModel
    {
        public string StockOptionID { get; set; }

        public decimal StockOptionPrice { get; set; }
    }
}
