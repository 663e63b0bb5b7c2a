/*
 * Builds sale receipt commands for a 47-character line, with the same section order and copy loop
 * as the 32-column design but wider columns and different wrap widths. The ReceiptData overload
 * unpacks into the positional overload. That overload writes each copy's header, date and time,
 * item and meal rows, totals, payment details, an installment notice, a signature block and a
 * footer ending in a partial cut. Tab stops are set per section, and AddCardDetails adds the card
 * lines. All copies build up in one builder and are returned as a single byte array.
 */
using CALNOREN.Payments.Printers.Common.ExtensionMethods;
using CALNOREN.Payments.Printers.Common.Interfaces;
using CALNOREN.Payments.Printers.Common.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CALNOREN.Payments.Printers.Common
{
    public class ReceiptDesign3Inch : IReceiptDesign
    {
        /// <summary>
        /// Passes each ReceiptData field to the positional overload; receiptData and its
        /// CompanyAddress must be non-null.
        /// </summary>
        public byte[] GetReceiptData(IPrinterRequestBuilder builder, ReceiptData receiptData, int numReceiptsToPrint)
        {
            return GetReceiptData(builder, receiptData.CompanyName, receiptData.CompanyAddress.AddressLine1,
                                   receiptData.CompanyAddress.AddressLine2, receiptData.CompanyAddress.City, receiptData.CompanyAddress.State,
                                   receiptData.CompanyAddress.PostalCode, receiptData.Products, receiptData.Invoices, receiptData.OrderNumber,
                                   receiptData.TransactionDateTime, receiptData.PaymentInfo, receiptData.Installments, receiptData.MealPayments,
                                   numReceiptsToPrint, receiptData.PromoCode, receiptData.TotalSavings, receiptData.IsPromoCodeApplied, receiptData.DiscountedTotal);
        }

        public byte[] GetReceiptData(IPrinterRequestBuilder builder, string companyName, string streetAddressLine1, string streetAddressLine2,
                                  string city, string state, string zip, CloseOutSalesSummary closeOutSalesSummary)
        {
            return builder.GetCommands();
        }
        public byte[] GetRasterReceiptData(IPrinterRequestBuilder builder, string companyName, string streetAddressLine1, string streetAddressLine2,
                                         string city, string state, string zip, CloseOutSalesSummary closeOutSalesSummary)
        {
            return builder.GetCommands();
        }
        /// <summary>
        /// Loops numReceiptsToPrint times on one builder and calls GetCommands after the loop, so
        /// every copy is in the returned array.
        /// </summary>
        [System.Obsolete]
        public byte[] GetReceiptData(IPrinterRequestBuilder builder, string companyName, string streetAddressLine1, string streetAddressLine2,
                                  string city, string state, string zip, List<Product> products, List<Product> invoices, string orderNumber,
                                  DateTime transactionDateTime, PaymentInfo paymentInfo, List<InstallmentItem> installments, List<MealPayment> mealPayments,
                                  int numReceiptsToPrint, string promoCode,decimal totalSavings, bool isPromoCodeApplied, decimal discountedTotal)
        {
            for (int i = 0; i < numReceiptsToPrint; i++)
            {
                // Reset to 47 on each copy; rules, meal stops and the signature line are sized
                // from it.
                builder.LineWidth = 47;

                // Printer Address Block
                builder.AppendCenteredLine(companyName);
                // Line two and the city line depend on line one; the city line also needs both
                // city and state.
                if (!string.IsNullOrEmpty(streetAddressLine1))
                {
                    builder.AppendCenteredLine(streetAddressLine1);
                    if (!string.IsNullOrEmpty(streetAddressLine2))
                    {
                        builder.AppendCenteredLine(streetAddressLine2);
                    }

                    if (!string.IsNullOrEmpty(city) && !string.IsNullOrEmpty(state))
                    {
                        builder.AppendCenteredLine(city + ", " + state + " " + zip);
                    }
                }

                builder.AppendLine();

                // Transaction Time and Date
                builder.ConfigureHorizontalTabs(new int[] { 33 });
                // The 16-character date sits before the stop at 33, and the 14-character time
                // after it ends at 33 + 14 = 47.
                builder.Append("Date: " + transactionDateTime.Date.ToString("MM/dd/yyyy"));
                builder.Append("\t");
                builder.AppendLine("Time: " + transactionDateTime.ToString("hh:mm tt"));
                // Clears the date stop before the rule and SALE lines.
                builder.ClearHorizontalTabs();
                builder.AppendLine("".PadLeft(builder.LineWidth, '-'));
                builder.AppendLine("SALE");

                // Purchased Items
                decimal totalTransactions = 0;
                // Both totals live inside the loop, so each copy starts from zero.
                decimal totalTax = 0;

                // A null list makes its ?.Count test false, so the header needs at least one
                // product or invoice.
                if (products?.Count > 0 || invoices?.Count > 0)
                {
                    // Quantity is 3 wide before 4, names of up to 27 characters sit before 32, the
                    // unit price is 7 wide from 32, and the total is 7 wide from 40, ending at 47.
                    builder.ConfigureHorizontalTabs(new int[] { 4, 32, 40});
                    builder.AppendLine("Qty\tDescription\tUnit\tTotal");
                    builder.AppendLine("".PadLeft(builder.LineWidth, '-'));

                    foreach (var product in (products ?? new List<Product>()).Concat(invoices ?? new List<Product>()))
                    {
                        var firstLine = true;
                        // Names are cut into 27-character pieces at fixed offsets, not word
                        // breaks; later pieces start at the description stop, and an empty name
                        // prints no row but still counts.
                        foreach (var line in product.Name.GetLines(27))
                        {
                            if (firstLine)
                            {
                                builder.AppendFormat("{0,3}\t{1}\t{2,7:0.00}\t{3,7:0.00}\n", product.Quantity, line, product.UnitPrice, product.Subtotal);
                                firstLine = false;
                            }
                            else
                            {
                                builder.AppendFormat("\t{0}\n", line);
                            }
                        }

                        // Totals use the stored Subtotal and Tax, not Quantity times UnitPrice.
                        totalTransactions += product.Subtotal;
                        totalTax += product.Tax;
                    }
                }

                if (mealPayments?.Count > 0)
                {
                    // The stop at LineWidth − 7 = 40 leaves the 7-wide amount ending at 47.
                    builder.ConfigureHorizontalTabs(new int[] { builder.LineWidth - 7 });
                    builder.AppendLine("MEAL PAYMENTS");
                    builder.AppendLine("Student\tAmount");
                    builder.AppendLine("".PadLeft(builder.LineWidth, '-'));

                    foreach (var mealPayment in mealPayments)
                    {
                        var firstLine = true;
                        // Names wrap at 40, the width left of the amount column; continuation
                        // pieces start at the left edge.
                        foreach (var line in mealPayment.Name.GetLines(builder.LineWidth - 7))
                        {
                            if (firstLine)
                            {
                                builder.AppendFormat("{0}\t{1,7:0.00}\n", line, mealPayment.PaymentAmount);
                                firstLine = false;
                            }
                            else
                            {
                                builder.AppendFormat("{0}\n", line);
                            }
                        }

                        totalTransactions += mealPayment.PaymentAmount;
                    }
                }

                // An 8-wide currency amount after the stop at 39 ends at 47.
                builder.ConfigureHorizontalTabs(new int[] { 39 });
                // The grand total is reused as the check amount and the card charge.
                var t = totalTransactions + totalTax;

                builder.AppendLine("");
                builder.AppendFormat("Subtotal\t{0,8:C}\n", totalTransactions);
                builder.AppendLine("");
                builder.AppendFormat("Tax\t{0,8:C}\n", totalTax);
                builder.AppendLine("".PadLeft(builder.LineWidth, '-'));
                builder.AppendFormat("TOTAL\t{0,8:C}\n", t);
                builder.AppendLine("".PadLeft(builder.LineWidth, '-'));
                builder.AppendLine("");

                // Payment Details
                if (paymentInfo != null)
                {
                    // The authorization code prints for any payment type when set; the receipt id
                    // always follows.
                    if (!string.IsNullOrEmpty(paymentInfo.AuthorizationCode))
                    {
                        builder.AppendLine("AUTH CODE: " + paymentInfo.AuthorizationCode);
                    }

                    builder.AppendLine("Receipt Id: " + orderNumber);
                    builder.AppendLine("");

                    // Other payment types add no detail lines here.
                    switch (paymentInfo.PaymentMethodType)
                    {
                        case PaymentMethodType.Cash:
                            builder.AppendFormat("Cash Tendered: {0:C}\n", paymentInfo.CashTendered);
                            builder.AppendFormat("Change: {0:C}\n\n", paymentInfo.CashChange);
                            break;
                        case PaymentMethodType.Check:
                            builder.AppendFormat("Check Amount: {0:C}\n", t);
                            builder.AppendFormat("Check Number: {0}\n\n", paymentInfo.CheckNumber);
                            break;
                        case PaymentMethodType.Visa:
                        case PaymentMethodType.MasterCard:
                        case PaymentMethodType.Discover:
                        case PaymentMethodType.AmericanExpress:
                            builder.Append("Card Type: " + paymentInfo.PaymentMethodType.GetDescription() + "\n");
                            AddCardDetails(builder, paymentInfo, t);
                            break;
                            
                    }
                }

                // Installment Items
                if (installments?.Count > 0)
                {
                    // This line is exactly 47 characters, the full width.
                    builder.AppendLine("Payments made toward scheduled installments may");
                    builder.AppendLine("not be reflected immediately on your account.");
                    builder.AppendLine();
                }

                // Null paymentInfo passes both tests, so the signature block also prints without
                // payment data.
                if (paymentInfo?.PaymentMethodType != PaymentMethodType.Cash &&
                    paymentInfo?.PaymentMethodType != PaymentMethodType.Check)
                {
                    builder.AppendLine("I agree to pay above total amount according to");
                    builder.AppendLine("card issuer agreement.");
                    builder.AppendLine();
                    builder.AppendLine();
                    // "X" plus underscores makes 46 characters, one less than the width.
                    builder.AppendCenteredLine("X".PadRight(builder.LineWidth - 1, '_'));
                    builder.AppendCenteredLine("SIGNATURE");
                    builder.AppendLine();
                }

                // Drops the totals stop before the footer and the next copy.
                builder.ClearHorizontalTabs();
                builder.AppendCenteredLine("THANK YOU");
                builder.AppendLine();
                builder.AppendCenteredLine("https://www.payportal.example");
                builder.AppendLine();
                builder.AppendLine();
                // A partial cut closes each copy.
                builder.Cut(CutType.Partial);
            }

            // Return Commands
            return builder.GetCommands();
        }

        public byte[] GetRasterReceiptData(IPrinterRequestBuilder builder, string companyName, string streetAddressLine1, string streetAddressLine2,
                              string city, string state, string zip, List<Product> products, List<Product> invoices, string orderNumber,
                              DateTime transactionDateTime, PaymentInfo paymentInfo, List<InstallmentItem> installments, List<MealPayment> mealPayments,
                              int numReceiptsToPrint, string promoCode, decimal totalSavings, bool isPromoCodeApplied, decimal discountedTotal)
        {
            return builder.GetCommands();
        }

        /// <summary>
        /// Adds the card details.
        /// </summary>
        /// <param name="builder">The builder.</param>
        /// <param name="paymentData">The payment data.</param>
        /// <param name="total">The total.</param>
        private void AddCardDetails(IPrinterRequestBuilder builder, PaymentInfo paymentData, decimal total)
        {
            // The charge line prints even without card data.
            builder.AppendFormat("Charge: {0:C}\n", total);
            if (paymentData.CreditCardData != null)
            {
                if (!string.IsNullOrEmpty(paymentData.CreditCardData.CardHolderName))
                {
                    builder.AppendFormat("Cardholder Name: {0}\n", paymentData.CreditCardData.CardHolderName);
                }

                // Left-pads the last four digits with asterisks to 16, so "1234" becomes
                // "************1234"; PanLastFour must be non-null when card data is set.
                builder.AppendFormat("Credit Card: {0}\n", paymentData.CreditCardData.PanLastFour.PadLeft(16, '*'));
                builder.Append("Entry: " + paymentData.CreditCardData.EntryMode.GetDescription() + "\n");
                builder.Append("AVS: 0\n\n");
            }

            // Missing card data or a non-chip entry returns early; chip entries need EmvData to be
            // non-null.
            if (paymentData?.CreditCardData?.EntryMode != Card.Reader.Core.Enums.EntryType.ChipEmv)
            {
                return;
            }

            var emvData = paymentData.CreditCardData.EmvData;
            builder.Append("APP Name: " + emvData.ApplicationLabel + "\n");
            builder.Append("AID: " + emvData.AID + "\n");
            builder.Append("TC: " + emvData.TC + "\n\n");
        }
    }
}
