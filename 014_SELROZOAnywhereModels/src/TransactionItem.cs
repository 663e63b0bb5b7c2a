/*
 * Holds one line of a transaction with its product, invoice and student references, and derives
 * its extended price and result text.
 */
using SELROZO.Anywhere.Core;

namespace SELROZO.Anywhere.Models
{
    public class TransactionItem : BindableBase
    {
        public string Id { get; set; }
        public string ProductKey { get; set; }
        public string InvoiceKey { get; set; }
        public string StudentKey { get; set; }
        public string StockOptionID { get; set; }
        public string Name { get; set; }
        public int Quantity { get; set; }
        public decimal Price { get; set; }

        /// <summary>
        /// Quantity 3 at Price 2.50 gives 7.50.
        /// </summary>
        public decimal ExtendedPrice => Quantity * Price;

        public bool IsTransactionItemSelected { get; set; }
        public string TransactionResult { get; set; }
        public bool CanBeRefunded {get; set; }
        public string TransactionResultText
        {
            get
            {
                // The text depends only on CanBeRefunded, not on TransactionResult: false shows
                // "Refund" and true shows "Success".
                if (!CanBeRefunded)
                    return "Refund";
                return "Success";
            }
        }
        
        public string ItemRef { get; set; }

        public string Reference { get; set; }

        public string StudentName { get; set; }

        public string StudentNumber { get; set; }
    }
}
