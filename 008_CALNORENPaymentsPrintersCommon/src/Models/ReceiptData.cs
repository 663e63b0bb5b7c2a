/*
 * Gathers all inputs for a sale receipt in one object that the designs unpack into positional
 * parameters. Products and Invoices share the Product type and print as one list, products first.
 * CompanyAddress must be set, since its fields are read without a null check.
 */
using System;
using System.Collections.Generic;

namespace CALNOREN.Payments.Printers.Common.Models
{
    public class ReceiptData
    {
        public string CompanyName { get; set; }

        public Address CompanyAddress { get; set; }

        public string OrderNumber { get; set; }

        public DateTime TransactionDateTime { get; set; }

        public PaymentInfo PaymentInfo { get; set; }

        public List<Product> Products { get; set; }

        public List<Product> Invoices { get; set; }

        public List<InstallmentItem> Installments { get; set; }

        public List<MealPayment> MealPayments { get; set; }

        public bool IsPromoCodeApplied { get; set; }

        public decimal TotalSavings { get; set; }

        public string PromoCode { get; set; }

        public decimal DiscountedTotal { get; set; }
    }
}
