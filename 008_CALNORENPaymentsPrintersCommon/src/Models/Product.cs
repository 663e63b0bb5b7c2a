/*
 * Line item; receipts print its quantity, name, unit price and subtotal, and sum Subtotal and Tax
 * into totals.
 */
namespace CALNOREN.Payments.Printers.Common.Models
{
    public class Product
    {
        public string Name { get; set; }

        public int Quantity { get; set; }

        public decimal UnitPrice { get; set; }

        public decimal Subtotal { get; set; }

        public decimal Tax { get; set; }
    }
}
