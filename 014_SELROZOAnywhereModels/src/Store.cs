/*
 * Holds a store's id, name, sales tax rate and tax type, with no logic of its own.
 */
using SELROZO.Anywhere.Core;

namespace SELROZO.Anywhere.Models
{
    public class Store : Notifier
    {
        public string StoreId { get; set; }
        public string StoreName { get; set; }
        public decimal SalesTax { get; set; }
        public string SalesTaxType { get; set; }
    }

}
