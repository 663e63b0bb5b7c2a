/*
 * Writes a receipt's charge and card details to a printer request builder in two forms.
 * AddCardDetails appends text with embedded newlines, and AddRasterCardDetails appends one raster
 * line per entry. Both write the charge first. When card data exists, they then write the
 * cardholder name if present, the masked card number, the entry mode and legend when their
 * descriptions are non-empty, and a fixed AVS line. After that, they add the EMV application
 * label, AID and TC only when EMV data exists. Both methods need the same order and conditions, so
 * a change to one needs the same change in the other.
 */
using CALNOREN.Payments.Printers.Common.Interfaces;
using CALNOREN.Payments.Printers.Common.Models;

namespace CALNOREN.Payments.Printers.Common
{
    public partial class ReceiptDesign
    {
        /// <summary>
        /// Adds the card details.
        /// </summary>
        /// <param name="builder">The builder.</param>
        /// <param name="paymentData">The payment data.</param>
        /// <param name="total">The total.</param>
        private void AddCardDetails(IPrinterRequestBuilder builder, PaymentInfo paymentData, decimal total)
        {
            // {0:C} formats the total as currency for the current culture; for example, 12.5
            // prints as "$12.50" under en-US.
            builder.AppendFormat("Charge: {0:C}\n", total);
            if (paymentData.CreditCardData != null)
            {
                if (!string.IsNullOrEmpty(paymentData.CreditCardData.CardHolderName))
                {
                    builder.AppendFormat("Cardholder Name: {0}\n", paymentData.CreditCardData.CardHolderName);
                }

                // PadLeft(16, '*') masks the number to 16 characters, so "1234" becomes
                // "************1234". A value already 16 or more characters long is printed
                // unchanged.
                builder.AppendFormat("Credit Card: {0}\n", paymentData.CreditCardData.PanLastFour.PadLeft(16, '*'));
                // A null or empty description from GetEntryModeDescription drops the Entry Mode
                // line altogether instead of printing an empty label.
                var entryMode = GetEntryModeDescription(paymentData.CreditCardData.EntryMode);
                if (!string.IsNullOrEmpty(entryMode))
                {
                    builder.Append("Entry Mode: " + entryMode + "\n");
                }

                var entryLegend = GetEntryLegend(paymentData.CreditCardData.EntryMode);
                if (!string.IsNullOrEmpty(entryLegend))
                {
                    builder.Append("Entry: " + entryLegend + "\n");
                }

                // The AVS value is always written as 0. The second newline leaves a blank line
                // before the EMV block.
                builder.Append("AVS: 0\n\n");
            }

            // The null-conditional also covers missing card data, so with no CreditCardData only
            // the charge line is written.
            var emvData = paymentData.CreditCardData?.EmvData;
            if (emvData == null)
            {
                return;
            }

            builder.Append("APP Name: " + emvData.ApplicationLabel + "\n");
            builder.Append("AID: " + emvData.AID + "\n");
            builder.Append("TC: " + emvData.TC + "\n\n");
        }

        /// <summary>
        /// Adds the card details to a raster receipt.
        /// </summary>
        /// <param name="builder">The builder.</param>
        /// <param name="paymentData">The payment data.</param>
        /// <param name="total">The total.</param>
        private void AddRasterCardDetails(IPrinterRequestBuilder builder, PaymentInfo paymentData, decimal total)
        {
            builder.AppendRasterLine($"Charge: {total:C}");
            if (paymentData.CreditCardData != null)
            {
                if (!string.IsNullOrEmpty(paymentData.CreditCardData.CardHolderName))
                {
                    builder.AppendRasterLine("Cardholder Name: " + paymentData.CreditCardData.CardHolderName);
                }

                builder.AppendRasterLine("Credit Card: " + paymentData.CreditCardData.PanLastFour.PadLeft(16, '*'));
                var entryMode = GetEntryModeDescription(paymentData.CreditCardData.EntryMode);
                if (!string.IsNullOrEmpty(entryMode))
                {
                    builder.AppendRasterLine("Entry Mode: " + entryMode);
                }

                var entryLegend = GetEntryLegend(paymentData.CreditCardData.EntryMode);
                if (!string.IsNullOrEmpty(entryLegend))
                {
                    builder.AppendRasterLine("Entry: " + entryLegend);
                }

                builder.AppendRasterLine("AVS: 0");
                // A line holding a single space is the raster counterpart of the extra "\n" in the
                // text form, separating the card block from the EMV block.
                builder.AppendRasterLine(" ");
            }

            var emvData = paymentData.CreditCardData?.EmvData;
            if (emvData == null)
            {
                return;
            }

            builder.AppendRasterLine("APP Name: " + emvData.ApplicationLabel);
            builder.AppendRasterLine("AID: " + emvData.AID);
            builder.AppendRasterLine("TC: " + emvData.TC);
            builder.AppendRasterLine(" ");
        }
    }
}
