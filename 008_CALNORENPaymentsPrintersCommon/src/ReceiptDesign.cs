/*
 * Turns sale and drawer close-out data into printer command bytes. It does this by feeding text
 * lines, tab stops and cuts to an IPrinterRequestBuilder and returning builder.GetCommands() at
 * the end. Sale receipts and close-out reports each come in a text form (Append, AppendLine,
 * AppendCenteredLine) and a raster form (the AppendRaster* calls), where most widths are LineWidth
 * minus 8. A sale receipt is built once per copy: subtotal and tax start at zero, the product and
 * meal helpers add into them through ref parameters, and the totals helper prints and returns
 * subtotal plus tax for the payment section. Close-out reports print two cut pages, a drawer count
 * summary and a deposit slip. Column layout depends on calling ConfigureHorizontalTabs before each
 * tab-separated block and ClearHorizontalTabs before switching layouts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CALNOREN.Card.Reader.Core.Models;
using CALNOREN.Payments.Printers.Common.Interfaces;
using CALNOREN.Payments.Printers.Common.ExtensionMethods;
using CALNOREN.Payments.Printers.Common.Models;
using CALNOREN.Card.Reader.Core.Enums;

namespace CALNOREN.Payments.Printers.Common
{
    public partial class ReceiptDesign : IReceiptDesign
    {
        /// <summary>
        /// Unpacks ReceiptData and its CompanyAddress into the long text-mode overload below, so
        /// both must be non-null. numReceiptsToPrint passes through unchanged as the copy count.
        /// </summary>
        public byte[] GetReceiptData(IPrinterRequestBuilder builder, ReceiptData receiptData, int numReceiptsToPrint)
        {

           return GetReceiptData(builder, receiptData.CompanyName, receiptData.CompanyAddress.AddressLine1, receiptData.CompanyAddress.AddressLine2, receiptData.CompanyAddress.City, receiptData.CompanyAddress.State, receiptData.CompanyAddress.PostalCode, receiptData.Products, receiptData.Invoices, receiptData.OrderNumber, receiptData.TransactionDateTime, receiptData.PaymentInfo, receiptData.Installments, receiptData.MealPayments, numReceiptsToPrint, receiptData.PromoCode, receiptData.TotalSavings, receiptData.IsPromoCodeApplied, receiptData.DiscountedTotal);
        }

        /// <summary>
        /// Prints a two-page close-out report in text mode. Page one holds the header, an optional
        /// sales summary, the drawer coin and bill counts, the payment totals, an optional offset
        /// and the notes. Page two is a deposit slip that recounts the same coin and bill lists.
        /// Each page ends with a partial cut, and both pages come back in the single byte array
        /// from GetCommands.
        /// </summary>
        public byte[] GetReceiptData(IPrinterRequestBuilder builder, string companyName, string streetAddressLine1, string streetAddressLine2, string city, string state, string zip, CloseOutSalesSummary closeOutSalesSummary)
        {
            // Tab stops in this method are measured back from the right edge. For example, with a
            // LineWidth of 47, sw-14 puts the tab at column 33, which leaves 14 columns for
            // "TIME:hh:mm tt" (13 characters).
            var sw = builder.LineWidth;
                builder.AppendCenteredLine(companyName);
                AppendAddress(builder, streetAddressLine1, streetAddressLine2, city, state, zip);
                builder.ConfigureHorizontalTabs(sw-14);
                // Uses DateTime.Now, so the header shows the print time rather than a transaction
                // time. Date and time are read from the clock separately.
                builder.AppendLine($"DATE:{DateTime.Now:MM/dd/yyyy}\tTIME:{DateTime.Now:hh:mm tt}");
                builder.AppendFormat("USER CODE\t{0}\n", closeOutSalesSummary.UserId);
                // Tabs are cleared before the dash rule so the next section can set its own stops.
                builder.ClearHorizontalTabs();
                builder.AppendLine("".PadLeft(builder.LineWidth, '-'));
                builder.AppendLine("");
            // For a blind count, the SALES SUMMARY block is skipped entirely, so only counted cash
            // and payments appear.
            if (!closeOutSalesSummary.IsBlindCount)
            {
                builder.AppendCenteredLine("SALES SUMMARY");
                // Each line in this block has a single tab, so amounts land at the first stop,
                // sw-9 (column 38 on a 47-wide line), and {0,8:C} right-aligns them in 8 columns.
                // The currency symbol and separators of the C specifier come from the current
                // culture.
                builder.ConfigureHorizontalTabs(sw-9, sw-6);
                builder.AppendLine("");
                builder.AppendFormat("TAXABLE SALES\t{0,8:C}\n", closeOutSalesSummary.TaxableSales);
                builder.AppendLine("");
                builder.AppendFormat("NON-TAXABLE SALES\t{0,8:C}\n", closeOutSalesSummary.NonTaxableSales);
                builder.AppendLine("");
                builder.AppendFormat("SALES BEFORE TAX\t{0,8:C}\n", closeOutSalesSummary.TotalSalesBeforeTax);
                builder.AppendLine("");
                builder.AppendFormat("SALES TAX\t{0,8:C}\n", closeOutSalesSummary.SalesTax);
                builder.AppendLine("");
                builder.AppendFormat("TOTAL SALES W / TAX\t{0,8:C}\n", closeOutSalesSummary.TotalSalesWithTax);
                builder.ClearHorizontalTabs();
                builder.AppendLine("".PadLeft(builder.LineWidth, '-'));
                builder.AppendLine("");
            }
            builder.AppendCenteredLine("DRAWER COUNT SUMMARY");
                builder.AppendLine("");
                // The header uses stops sw-17 and sw-7, but the rows below use sw-15 and sw-9. On
                // a 47-wide line, COUNT heads column 30 while the counts start at 32, and amounts
                // fill columns 38 to 45.
                builder.ConfigureHorizontalTabs(sw-17, sw-7);
                builder.AppendLine(" \tCOUNT\tAMOUNT");
                builder.ClearHorizontalTabs();
                builder.ConfigureHorizontalTabs(sw-15, sw-9);
                // The running coin total adds each CoinAmount even when its CoinValue matches none
                // of the switch cases.
                decimal coinTotal = 0.00M;
                // EODCoinDetailsReceitpt is enumerated directly, so it must be non-null; an empty
                // list prints no coin rows and a total of zero.
                foreach (var coin in closeOutSalesSummary.EODCoinDetailsReceitpt)
                {
                    var coinType= string.Empty;
                    var coinValue = coin.CoinValue;
                    // Decimal equality ignores trailing zeros, so a CoinValue of 0.1M matches case
                    // 0.10M. Any value other than the six listed leaves coinType empty, and that
                    // coin's row then prints nothing.
                    switch(coinValue)
                    {
                        case 0.01M:
                            // The label and count are baked into the format string, which leaves
                            // {0,8:C} as the only placeholder, filled with the amount below.
                            coinType = "PENNIES" + "\t" + coin.CoinCount.ToString() + "\t{0,8:C}\n";
                        break;
                        case 0.05M:
                            coinType = "NICKELS" + "\t" + coin.CoinCount.ToString() + "\t{0,8:C}\n";
                        break;
                        case 0.10M:
                            coinType = "DIMES" + "\t" + coin.CoinCount.ToString() + "\t{0,8:C}\n";
                        break;
                        case 0.25M:
                            coinType = "QUARTERS" + "\t" + coin.CoinCount.ToString() + "\t{0,8:C}\n";
                        break;
                        case 0.50M:
                            coinType = "HALF-DOLLARS" + "\t" + coin.CoinCount.ToString() + "\t{0,8:C}\n";
                        break;
                        case 1.00M:
                            coinType = "DOLLARS" + "\t" + coin.CoinCount.ToString() + "\t{0,8:C}\n";
                        break;
                    }
                    builder.AppendLine("");

                    // The argument is a string ("$" plus CoinAmount.ToString()), so the C
                    // specifier has no effect and only the width of 8 applies. The dollar sign
                    // comes from the prefix, not from the culture.
                    builder.AppendFormat(coinType, "$" + coin.CoinAmount.ToString());
                    coinTotal += coin.CoinAmount;
                }
                builder.ClearHorizontalTabs();
                builder.AppendLine("".PadLeft(builder.LineWidth, '-'));
                builder.ConfigureHorizontalTabs(sw-9);
                builder.AppendLine();
                // Same string-argument formatting as the coin rows, so this total shows the
                // decimal's own ToString digits after a literal "$".
                builder.AppendFormat("TOTAL COINS\t{0,8:C}\n", "$" + coinTotal.ToString());
                builder.AppendLine();
                builder.ClearHorizontalTabs();
                builder.AppendLine("".PadLeft(builder.LineWidth, '-'));
                builder.ConfigureHorizontalTabs(sw-15, sw-9);
                decimal billTotal = 0.00M;
                // EODBillDetailsReceitpt must be non-null. Each bill row is built like a coin row,
                // with no denomination switch.
                foreach (var bill in closeOutSalesSummary.EODBillDetailsReceitpt)
                {
                    builder.AppendLine("");
                    // The label is "$", the BillValue text and ".00": a BillValue printed as 20
                    // yields "$20.00", followed by the count and the amount in the 8-wide C field.
                    builder.AppendFormat("$" + bill.BillValue.ToString() + ".00" + "\t" + bill.BillCount.ToString() + "\t{0,8:C}\n",
                        bill.BillAmount);
                    billTotal += bill.BillAmount;
                }
                builder.ClearHorizontalTabs();
                builder.AppendLine("".PadLeft(builder.LineWidth, '-'));
                builder.ConfigureHorizontalTabs(sw-9);
                builder.AppendLine();
                // Unlike the coin total, billTotal is passed as a decimal, so here the C specifier
                // applies culture currency formatting.
                builder.AppendFormat("TOTAL BILLS\t{0,8:C}\n", billTotal);
                builder.AppendLine();
                builder.ClearHorizontalTabs();
                builder.AppendLine("".PadLeft(builder.LineWidth, '-'));
                builder.AppendLine("");
                // The payment totals come straight from the summary fields. They are not
                // recomputed from the counted coins and bills above.
                builder.AppendCenteredLine("ACTUAL PAYMENTS SUMMARY");
                builder.AppendLine("");
                builder.ConfigureHorizontalTabs(sw-9);
                builder.AppendFormat("TOTAL CASH\t{0,8:C}\n", closeOutSalesSummary.TotalCash);
                builder.AppendLine("");
                builder.AppendFormat("TOTAL CHECKS\t{0,8:C}\n", closeOutSalesSummary.TotalCheck);
                builder.AppendLine("");
                builder.AppendFormat("TOTAL CREDIT CARDS\t{0,8:C}\n", closeOutSalesSummary.TotalCredit);
                builder.ClearHorizontalTabs();
                builder.AppendLine("".PadLeft(builder.LineWidth, '-'));
                builder.AppendLine();
                builder.ConfigureHorizontalTabs(sw-9);

                builder.AppendFormat("TOTAL PAYMENTS\t{0,8:C}\n", closeOutSalesSummary.TotalPayments);
                builder.AppendLine("");
                builder.AppendLine("".PadLeft(builder.LineWidth, '-'));
            // The cash/check offset is printed only when the count is not blind, matching the
            // sales summary rule above.
            if (!closeOutSalesSummary.IsBlindCount)
            {
                builder.AppendLine("");
                builder.AppendFormat("CASH/CHECK OFFSET\t{0,8:C}\n", closeOutSalesSummary.Offset);
                builder.AppendLine("");
                builder.AppendLine("".PadLeft(builder.LineWidth, '-'));
            }
                builder.ClearHorizontalTabs();
                builder.AppendLine("");
                builder.ConfigureHorizontalTabs(sw-10);
                builder.AppendLine("CLOSE OUT NOTES:");
                builder.AppendLine("");
                // Notes go out as one AppendLine with no wrapping done here.
                builder.AppendLine(closeOutSalesSummary.Notes);
                builder.AppendLine("");
                builder.AppendCenteredLine("THANK YOU");
                builder.AppendLine("");
                builder.AppendCenteredLine("https://www.schoolpay.example");
                builder.AppendLine();
                builder.AppendLine();
                // The partial cut ends page one. Page two is appended to the same builder, so both
                // pages end up in one command buffer.
                builder.Cut(CutType.Partial);

            #region SECOND PAGE
                // Page two repeats the header with a fresh DateTime.Now read, so its time can
                // differ from page one's.
                builder.AppendCenteredLine(companyName);
                AppendAddress(builder, streetAddressLine1, streetAddressLine2, city, state, zip);
                builder.ConfigureHorizontalTabs(sw-14);
                builder.AppendLine($"DATE:{DateTime.Now:MM/dd/yyyy}\tTIME:{DateTime.Now:hh:mm tt}");
                builder.AppendFormat("USER CODE\t{0}\n", closeOutSalesSummary.UserId);
                builder.ClearHorizontalTabs();
                builder.AppendLine("".PadLeft(builder.LineWidth, '-'));
                builder.AppendLine("");
                // The deposit slip lists the same coin and bill rows again under a different
                // heading, using the same column layout as page one.
                builder.AppendCenteredLine("DEPOSIT SLIP CASH COUNT SUMMARY");
                builder.AppendLine("");
                builder.ConfigureHorizontalTabs(sw-17, sw-7);
                builder.AppendLine(" \tCOUNT\tAMOUNT");
                builder.ClearHorizontalTabs();
                builder.ConfigureHorizontalTabs(sw-15, sw-9);
                // Page two totals are recomputed from the same lists with separate accumulators,
                // so they match page one's coin and bill totals.
                decimal coinTotalPage2 = 0.00M;
                foreach (var coin in closeOutSalesSummary.EODCoinDetailsReceitpt)
                {
                    var coinType= string.Empty;
                    var coinValue = coin.CoinValue;
                    switch(coinValue)
                    {
                        case 0.01M:
                            coinType = "PENNIES" + "\t" + coin.CoinCount.ToString() + "\t{0,8:C}\n";
                        break;
                        case 0.05M:
                            coinType = "NICKELS" + "\t" + coin.CoinCount.ToString() + "\t{0,8:C}\n";
                        break;
                        case 0.10M:
                            coinType = "DIMES" + "\t" + coin.CoinCount.ToString() + "\t{0,8:C}\n";
                        break;
                        case 0.25M:
                            coinType = "QUARTERS" + "\t" + coin.CoinCount.ToString() + "\t{0,8:C}\n";
                        break;
                        case 0.50M:
                            coinType = "HALF-DOLLARS" + "\t" + coin.CoinCount.ToString() + "\t{0,8:C}\n";
                        break;
                        case 1.00M:
                            coinType = "DOLLARS" + "\t" + coin.CoinCount.ToString() + "\t{0,8:C}\n";
                        break;
                    }
                    builder.AppendLine("");

                    builder.AppendFormat(coinType, "$" + coin.CoinAmount.ToString());
                    coinTotalPage2 += coin.CoinAmount;
                }
                builder.ClearHorizontalTabs();
                builder.AppendLine("".PadLeft(builder.LineWidth, '-'));
                builder.AppendLine("");
                builder.ConfigureHorizontalTabs(sw-9);
                builder.AppendFormat("TOTAL COINS\t{0,8:C}\n", "$" + coinTotalPage2.ToString());
                builder.AppendLine("");
                builder.ClearHorizontalTabs();
                builder.AppendLine("".PadLeft(builder.LineWidth, '-'));
                builder.ConfigureHorizontalTabs(sw-15, sw-9);
                decimal billTotalPage2 = 0.00M;
                foreach (var bill in closeOutSalesSummary.EODBillDetailsReceitpt)
                {
                    builder.AppendLine("");
                    builder.AppendFormat("$" + bill.BillValue.ToString() + ".00" + "\t" + bill.BillCount.ToString() + "\t{0,8:C}\n",
                        bill.BillAmount);
                    billTotalPage2 += bill.BillAmount;
                }
                builder.ClearHorizontalTabs();
                builder.AppendLine("".PadLeft(builder.LineWidth, '-'));
                builder.AppendLine("");
                builder.ConfigureHorizontalTabs(sw-9);
                builder.AppendFormat("TOTAL BILLS\t{0,8:C}\n", billTotalPage2);
                builder.AppendLine("");
                builder.AppendLine("".PadLeft(builder.LineWidth, '-'));
                builder.AppendLine("");
                // The deposit slip lists checks alongside the counted cash. Credit card totals
                // appear only on page one.
                builder.AppendFormat("TOTAL CHECKS\t{0,8:C}\n", closeOutSalesSummary.TotalCheck);
                builder.AppendLine("");
                builder.AppendLine("".PadLeft(builder.LineWidth, '-'));
            if (!closeOutSalesSummary.IsBlindCount)
            {
                builder.AppendLine("");
                builder.AppendFormat("CASH/CHECK OFFSET\t{0,8:C}\n", closeOutSalesSummary.Offset);
                builder.AppendLine("");
                builder.AppendLine("".PadLeft(builder.LineWidth, '-'));
            }
            builder.AppendLine("");
            // TotalDeposit is taken from the summary as given, not summed from the lines printed
            // above.
            builder.AppendFormat("TOTAL DEPOSIT\t{0,8:C}\n", closeOutSalesSummary.TotalDeposit);
                builder.ClearHorizontalTabs();
                builder.AppendLine();
                builder.AppendLine();
                builder.AppendCenteredLine("THANK YOU");
                builder.AppendLine();
                builder.AppendCenteredLine("https://www.schoolpay.example");
                builder.AppendLine();
                builder.AppendLine();
                builder.Cut(CutType.Partial);
                #endregion

            // Returns everything the builder has accumulated, page one followed by page two.
            return builder.GetCommands();
        }

        /// <summary>
        /// Raster counterpart of the text close-out report with the same sections, blind-count
        /// rules and two cut pages. Widths here are based on sw = LineWidth - 8, and the dash rules
        /// are sw characters long rather than LineWidth.
        /// </summary>
        public byte[] GetRasterReceiptData(IPrinterRequestBuilder builder, string companyName, string streetAddressLine1, string streetAddressLine2, string city, string state, string zip, CloseOutSalesSummary closeOutSalesSummary)
        {
            // For example, a LineWidth of 48 gives sw = 40, so the date/time tab sits at column 26
            // and every rule is 40 dashes.
            var sw = builder.LineWidth - 8;
                builder.AppendRasterCenteredLine(companyName);
                AppendRasterAddress(builder, streetAddressLine1, streetAddressLine2, city, state, zip);
                builder.ConfigureHorizontalTabs(sw-14);
                builder.AppendRasterLine($"DATE: {DateTime.Now:MM/dd/yyyy}\tTIME: {DateTime.Now:hh:mm tt}");
                builder.AppendRasterLine($"USER CODE\t{closeOutSalesSummary.UserId}");
                builder.ClearHorizontalTabs();
                builder.AppendRasterLine("".PadLeft(sw, '-'));
                builder.AppendRasterLine(" ");
            if (!closeOutSalesSummary.IsBlindCount)
            {
                builder.AppendRasterCenteredLine("SALES SUMMARY");
                builder.AppendRasterLine(" ");
                builder.ConfigureHorizontalTabs(sw-9, sw-6);
                // Amounts are formatted inside the interpolated string, with width 8 and culture
                // currency, rather than being passed as format arguments.
                builder.AppendRasterLine($"TAXABLE SALES\t{closeOutSalesSummary.TaxableSales,8:C}\n");
                builder.AppendRasterLine($"NON-TAXABLE SALES\t{closeOutSalesSummary.NonTaxableSales,8:C}\n");
                builder.AppendRasterLine($"SALES BEFORE TAX\t{closeOutSalesSummary.TotalSalesBeforeTax,8:C}\n");
                builder.AppendRasterLine($"SALES TAX\t{closeOutSalesSummary.SalesTax,8:C}\n");
                builder.AppendRasterLine($"TOTAL SALES W / TAX\t{closeOutSalesSummary.TotalSalesWithTax,8:C}");
                builder.ClearHorizontalTabs();
                builder.AppendRasterFormat("".PadLeft(sw, '-'));
                builder.AppendRasterLine(" ");
            }
                builder.AppendRasterCenteredLine("DRAWER COUNT SUMMARY");
                builder.AppendRasterLine(" ");
                builder.ConfigureHorizontalTabs(sw-17, sw-7);
                builder.AppendRasterLine(" \tCOUNT\tAMOUNT");
                builder.ClearHorizontalTabs();
                builder.ConfigureHorizontalTabs(sw-15, sw-9);
                decimal coinTotal = 0.00M;
                // Same coin row logic as the text version: unmatched CoinValues produce an empty
                // format, yet their amounts still count toward coinTotal.
                foreach (var coin in closeOutSalesSummary.EODCoinDetailsReceitpt)
                {
                    var coinType= string.Empty;
                    var coinValue = coin.CoinValue;
                    switch(coinValue)
                    {
                        case 0.01M:
                            coinType = "PENNIES" + "\t" + coin.CoinCount.ToString() + "\t{0,8:C}\n";
                        break;
                        case 0.05M:
                            coinType = "NICKELS" + "\t" + coin.CoinCount.ToString() + "\t{0,8:C}\n";
                        break;
                        case 0.10M:
                            coinType = "DIMES" + "\t" + coin.CoinCount.ToString() + "\t{0,8:C}\n";
                        break;
                        case 0.25M:
                            coinType = "QUARTERS" + "\t" + coin.CoinCount.ToString() + "\t{0,8:C}\n";
                        break;
                        case 0.50M:
                            coinType = "HALF-DOLLARS" + "\t" + coin.CoinCount.ToString() + "\t{0,8:C}\n";
                        break;
                        case 1.00M:
                            coinType = "DOLLARS" + "\t" + coin.CoinCount.ToString() + "\t{0,8:C}\n";
                        break;
                    }
                    builder.AppendRasterLine(" ");

                    // AppendRasterFormat receives the per-coin format string, with the amount as
                    // the string "$" plus CoinAmount text, so only the width of 8 applies.
                    builder.AppendRasterFormat(coinType, "$" + coin.CoinAmount.ToString());
                    coinTotal += coin.CoinAmount;
                }
                builder.AppendRasterLine("".PadLeft(sw, '-'));
                builder.ConfigureHorizontalTabs(sw-9);
                builder.AppendRasterLine(" ");
                // The coin total is again passed as a "$"-prefixed string, while the bill total
                // below is formatted as a decimal currency value.
                builder.AppendRasterFormat("TOTAL COINS\t{0,8:C}\n", "$" + coinTotal.ToString());
                builder.AppendRasterLine(" ");
                builder.ClearHorizontalTabs();
                builder.AppendRasterLine("".PadLeft(sw, '-'));
                builder.ConfigureHorizontalTabs(sw-15, sw-9);
                decimal billTotal = 0.00M;
                // Bill rows use the same "$value.00" label construction as the text version.
                foreach (var bill in closeOutSalesSummary.EODBillDetailsReceitpt)
                {
                    builder.AppendRasterLine(" ");
                    builder.AppendRasterFormat("$" + bill.BillValue.ToString() + ".00" + "\t" + bill.BillCount.ToString() + "\t{0,8:C}\n",
                        bill.BillAmount);
                    billTotal += bill.BillAmount;
                }
                builder.ClearHorizontalTabs();
                builder.AppendRasterLine("".PadLeft(sw, '-'));
                builder.ConfigureHorizontalTabs(sw-9);
                builder.AppendRasterLine(" ");
                builder.AppendRasterLine($"TOTAL BILLS\t{billTotal,8:C}\n");
                builder.ClearHorizontalTabs();
                builder.AppendRasterLine("".PadLeft(sw, '-'));
                builder.AppendRasterLine(" ");
                builder.AppendRasterCenteredLine("ACTUAL PAYMENTS SUMMARY");
                builder.AppendRasterLine(" ");
                builder.ConfigureHorizontalTabs(sw-9);
                // These payment totals come directly from the summary and are not derived from the
                // counts printed above.
                builder.AppendRasterLine($"TOTAL CASH\t{closeOutSalesSummary.TotalCash,8:C}\n");
                builder.AppendRasterLine($"TOTAL CHECKS\t{closeOutSalesSummary.TotalCheck,8:C}\n");
                builder.AppendRasterLine($"TOTAL CREDIT CARDS\t{closeOutSalesSummary.TotalCredit,8:C}");
                builder.ClearHorizontalTabs();
                builder.AppendRasterLine("".PadLeft(sw, '-'));
                builder.AppendRasterLine(" ");
                builder.ConfigureHorizontalTabs(sw-9);
                builder.AppendRasterLine($"TOTAL PAYMENTS\t{closeOutSalesSummary.TotalPayments,8:C}");
                builder.AppendRasterLine(" ");
                builder.AppendRasterLine("".PadLeft(sw, '-'));
            // Blind counts omit the offset block here too.
            if (!closeOutSalesSummary.IsBlindCount)
            {
						builder.AppendRasterLine(" ");
						builder.AppendRasterLine($"CASH/CHECK OFFSET\t{closeOutSalesSummary.Offset,8:C}");
						builder.AppendRasterLine(" ");
						builder.AppendRasterLine("".PadLeft(sw, '-'));
					}
                builder.ClearHorizontalTabs();
                builder.AppendRasterLine(" ");
                builder.ConfigureHorizontalTabs(sw-10);
                builder.AppendRasterLine("CLOSE OUT NOTES:");
                builder.AppendRasterLine(" ");
                // Close-out notes are passed through as one raster line.
                builder.AppendRasterLine(closeOutSalesSummary.Notes);
                builder.AppendRasterLine(" ");
                builder.AppendRasterCenteredLine("THANK YOU");
                builder.AppendRasterLine(" ");
                builder.AppendRasterCenteredLine("https://www.schoolpay.example");
                builder.AppendRasterLine(" ");
                builder.AppendRasterLine(" ");
                builder.AppendRasterLine(" ");
                builder.AppendRasterLine(" ");
                // Ends page one. The deposit slip below is appended to the same builder.
                builder.Cut(CutType.Partial);

            #region SECOND PAGE
                builder.AppendRasterCenteredLine(companyName);
                AppendRasterAddress(builder, streetAddressLine1, streetAddressLine2, city, state, zip);
                builder.ConfigureHorizontalTabs(sw-14);
                builder.AppendRasterLine($"DATE: {DateTime.Now:MM/dd/yyyy}\tTIME: {DateTime.Now:hh:mm tt}");
                builder.AppendRasterLine($"USER CODE\t{closeOutSalesSummary.UserId}");
                builder.ClearHorizontalTabs();
                builder.AppendRasterLine("".PadLeft(sw, '-'));
                builder.AppendRasterLine(" ");
                builder.AppendRasterCenteredLine("DEPOSIT SLIP CASH COUNT SUMMARY");
                builder.AppendRasterLine(" ");
                builder.ConfigureHorizontalTabs(sw-17, sw-7);
                builder.AppendRasterLine(" \tCOUNT\tAMOUNT");
                builder.ClearHorizontalTabs();
                builder.ConfigureHorizontalTabs(sw-15, sw-9);
                decimal coinTotalPage2 = 0.00M;
                // The page-two coin loop repeats the page-one logic with its own total, so both
                // pages show the same figures.
                foreach (var coin in closeOutSalesSummary.EODCoinDetailsReceitpt)
                {
                    var coinType= string.Empty;
                    var coinValue = coin.CoinValue;
                    switch(coinValue)
                    {
                        case 0.01M:
                            coinType = "PENNIES" + "\t" + coin.CoinCount.ToString() + "\t{0,8:C}\n";
                        break;
                        case 0.05M:
                            coinType = "NICKELS" + "\t" + coin.CoinCount.ToString() + "\t{0,8:C}\n";
                        break;
                        case 0.10M:
                            coinType = "DIMES" + "\t" + coin.CoinCount.ToString() + "\t{0,8:C}\n";
                        break;
                        case 0.25M:
                            coinType = "QUARTERS" + "\t" + coin.CoinCount.ToString() + "\t{0,8:C}\n";
                        break;
                        case 0.50M:
                            coinType = "HALF-DOLLARS" + "\t" + coin.CoinCount.ToString() + "\t{0,8:C}\n";
                        break;
                        case 1.00M:
                            coinType = "DOLLARS" + "\t" + coin.CoinCount.ToString() + "\t{0,8:C}\n";
                        break;
                    }
                    builder.AppendRasterLine(" ");

                    builder.AppendRasterFormat(coinType, "$" + coin.CoinAmount.ToString());
                    coinTotalPage2 += coin.CoinAmount;
                }
                builder.ClearHorizontalTabs();
                builder.AppendRasterLine("".PadLeft(sw, '-'));
                builder.AppendRasterLine(" ");
                builder.ConfigureHorizontalTabs(sw-9);
                builder.AppendRasterFormat("TOTAL COINS\t{0,8:C}\n", "$" + coinTotalPage2.ToString());
                builder.AppendRasterLine(" ");
                builder.ClearHorizontalTabs();
                builder.AppendRasterLine("".PadLeft(sw, '-'));
                builder.ConfigureHorizontalTabs(sw-15, sw-9);
                decimal billTotalPage2 = 0.00M;
                foreach (var bill in closeOutSalesSummary.EODBillDetailsReceitpt)
                {
                    builder.AppendRasterLine(" ");
                    builder.AppendRasterFormat("$" + bill.BillValue.ToString() + ".00" + "\t" + bill.BillCount.ToString() + "\t{0,8:C}\n",
                        bill.BillAmount);
                    billTotalPage2 += bill.BillAmount;
                }
                builder.ClearHorizontalTabs();
                builder.AppendRasterLine("".PadLeft(sw, '-'));
                builder.AppendRasterLine(" ");
                builder.ConfigureHorizontalTabs(sw-9);
                builder.AppendRasterLine($"TOTAL BILLS\t{billTotalPage2,8:C}");
                builder.AppendRasterLine(" ");
                builder.AppendRasterLine("".PadLeft(sw, '-'));
                builder.AppendRasterLine(" ");
                builder.AppendRasterLine($"TOTAL CHECKS\t{closeOutSalesSummary.TotalCheck,8:C}");
                builder.AppendRasterLine(" ");
                builder.AppendRasterLine("".PadLeft(sw, '-'));
            // Same blind-count rule as page one: the offset appears only when IsBlindCount is
            // false.
            if (!closeOutSalesSummary.IsBlindCount)
            {
						builder.AppendRasterLine(" ");
						builder.AppendRasterLine($"CASH/CHECK OFFSET\t{closeOutSalesSummary.Offset,8:C}");
						builder.AppendRasterLine(" ");
						builder.AppendRasterLine("".PadLeft(sw, '-'));
					}
            builder.AppendRasterLine(" ");
            // TotalDeposit is printed as supplied by the summary.
            builder.AppendRasterLine($"TOTAL DEPOSIT\t{closeOutSalesSummary.TotalDeposit,8:C}");
                builder.ClearHorizontalTabs();
                builder.AppendRasterLine(" ");
                builder.AppendRasterLine(" ");
                builder.AppendRasterCenteredLine("THANK YOU");
                builder.AppendRasterLine(" ");
                builder.AppendRasterCenteredLine("https://www.schoolpay.example");
                builder.AppendRasterLine(" ");
                builder.AppendRasterLine(" ");
                builder.AppendRasterLine(" ");
                builder.AppendRasterLine(" ");
                builder.Cut(CutType.Partial);
                #endregion
            // Returns both raster pages as one command buffer.
            return builder.GetCommands();
        }

        /// <summary>
        /// Text-mode sale receipt, repeated numReceiptsToPrint times into the same builder. Zero or
        /// a negative count prints nothing, but GetCommands is still returned.
        /// </summary>
        [Obsolete]
        public byte[] GetReceiptData(IPrinterRequestBuilder builder, string companyName, string streetAddressLine1, string streetAddressLine2, string city, string state, string zip, List<Product> products, List<Product> invoices, string orderNumber, DateTime transactionDateTime, PaymentInfo paymentInfo, List<InstallmentItem> installments, List<MealPayment> mealPayments, int numReceiptsToPrint, string promoCode, decimal totalSavings, bool isPromoCodeApplied, decimal discountedTotal)
        {
            for (int i = 0; i < numReceiptsToPrint; i++)
            {
                // Subtotal and tax are reset for each copy. Because the helpers add into them
                // through ref, carrying them over would double the figures on the second copy.
                decimal subtotal = 0.00M;
                decimal tax = 0.00M;
                builder.AppendCenteredLine(companyName);
                AppendAddress(builder, streetAddressLine1, streetAddressLine2, city, state, zip);
                // The date and time come from transactionDateTime, unlike the close-out reports,
                // which print the current clock.
                AppendDateTime(builder, transactionDateTime);
                builder.AppendLine(string.Empty.PadLeft(builder.LineWidth, '-'));
                builder.AppendLine("SALE");
                // Products, invoices and meal payments all add into the same running subtotal, and
                // products and invoices also add into tax.
                AppendProducts(builder, products, ref subtotal, ref tax);
                AppendProducts(builder, invoices, ref subtotal, ref tax);
                AppendMealPayments(builder, mealPayments, ref subtotal);
                // products is read with .Count directly, so it must be non-null here even though
                // AppendProducts itself accepts null.
                var isProducts = products.Count > 0;
                // The returned total is subtotal plus tax. It is reused below as the check amount
                // and handed on to the card details.
                var total = AppendTotalsLines(builder, subtotal, tax, promoCode, totalSavings, isPromoCodeApplied, isProducts, discountedTotal);

                // The promo code line needs both an applied promo and at least one product. The
                // string promoCode ignores the C specifier and is only padded to 8.
                if (isPromoCodeApplied && isProducts)
                {
                    builder.AppendFormat($"Promo Code:\t{promoCode,8:C}\n");
                    builder.AppendLine(string.Empty);
                }
                // Payment details print only when paymentInfo is non-null. The installment note
                // and signature block follow in that order.
                AppendPaymentInfo(builder, orderNumber, paymentInfo, total);
                AppendInstallments(builder, installments);
                AppendSignatureLine(builder, paymentInfo);
                builder.AppendCenteredLine("THANK YOU");
                builder.AppendLine();
                builder.AppendCenteredLine("https://www.schoolpay.example");
                // The CARD HOLDER COPY footer prints on every copy whenever CreditCardData is
                // present. A null paymentInfo skips it.
                if (paymentInfo?.CreditCardData != null)
                {
                    builder.AppendLine();
                    builder.AppendCenteredLine("CARD HOLDER COPY");
                }
                builder.AppendLine();
                builder.AppendLine();
                // Each copy ends with its own partial cut, so N copies produce N cut receipts in
                // one buffer.
                builder.Cut(CutType.Partial);
            }

            return builder.GetCommands();
        }

        /// <summary>
        /// Raster sale receipt. It follows the text version's steps but inlines the payment details
        /// and signature block instead of calling AppendPaymentInfo and AppendSignatureLine.
        /// </summary>
        public byte[] GetRasterReceiptData(IPrinterRequestBuilder builder, string companyName, string streetAddressLine1, string streetAddressLine2, string city, string state, string zip, List<Product> products, List<Product> invoices, string orderNumber, DateTime transactionDateTime, PaymentInfo paymentInfo, List<InstallmentItem> installments, List<MealPayment> mealPayments, int numReceiptsToPrint, string promoCode, decimal totalSavings, bool isPromoCodeApplied, decimal discountedTotal)
        {
            for (int i = 0; i < numReceiptsToPrint; i++)
            {
                // sw is recomputed for each copy from LineWidth minus 8. It sets the date tab
                // (sw-14), the dash rule length and the signature line length.
                var sw = builder.LineWidth - 8;
                decimal subtotal = 0.00M;
                decimal tax = 0.00M;
                builder.AppendRasterCenteredLine(companyName);
                AppendRasterAddress(builder, streetAddressLine1, streetAddressLine2, city, state, zip);
                builder.ConfigureHorizontalTabs(sw-14);
                builder.AppendRasterLine($"Date: {transactionDateTime.Date:MM/dd/yyyy}\tTime: {transactionDateTime:hh:mm tt}");
                builder.ClearHorizontalTabs();
                // The rule is written with AppendRasterFormat and no trailing newline; the product
                // section then starts its own raster lines.
                builder.AppendRasterFormat("".PadLeft(sw, '-'));
                AppendRasterProducts(builder, products, ref subtotal, ref tax);
                AppendRasterProducts(builder, invoices, ref subtotal, ref tax);
                AppendRasterMealPayments(builder, mealPayments, ref subtotal);
                var isProducts = products.Count > 0;
                // As in the text version, products must be non-null for the Count check, and total
                // is subtotal plus tax.
                var total = AppendRasterTotalsLines(builder, subtotal, tax, promoCode, totalSavings, isPromoCodeApplied, isProducts, discountedTotal);

                if (isPromoCodeApplied && isProducts)
                {
                    builder.AppendRasterFormat($"Promo Code: {promoCode,8:C}\n");
                    builder.AppendRasterLine(" ");
                }

                // Authorization code and gateway transaction lines print only when non-empty. The
                // method-specific lines follow.
                if (paymentInfo != null)
                {
                    if (!string.IsNullOrEmpty(paymentInfo.AuthorizationCode))
                    {
                        builder.AppendRasterLine("AP Code: " + paymentInfo.AuthorizationCode);
                    }

                    if (!string.IsNullOrEmpty(paymentInfo.GatewayTxnId))
                    {
                        builder.AppendRasterLine("Rec #: " + paymentInfo.GatewayTxnId);
                    }

                    // Cash prints tendered and change, and Check prints the computed total as the
                    // check amount. The four card brands print their enum description and then
                    // AddRasterCardDetails. Any other PaymentMethodType adds nothing here.
                    switch (paymentInfo.PaymentMethodType)
                    {
                        case PaymentMethodType.Cash:
                            builder.AppendRasterFormat($"Cash Tendered: {paymentInfo.CashTendered:C}");
                            builder.AppendRasterFormat($"Change: {paymentInfo.CashChange:C}");
                            break;
                        case PaymentMethodType.Check:
                            builder.AppendRasterFormat($"Check Amount: {total:C}");
                            builder.AppendRasterFormat("Check Number: " + paymentInfo.CheckNumber);
                            break;
                        case PaymentMethodType.Visa:
                        case PaymentMethodType.MasterCard:
                        case PaymentMethodType.Discover:
                        case PaymentMethodType.AmericanExpress:
                            builder.AppendRasterFormat("Card Type: " + paymentInfo.PaymentMethodType.GetDescription());
                            this.AddRasterCardDetails(builder, paymentInfo, total);
                            break;
                    }
                }

                AppendRasterInstallments(builder, installments);

                // With a null paymentInfo, both null-conditional comparisons evaluate to true, so
                // the signature block prints. It is skipped only for Cash and Check.
                if (paymentInfo?.PaymentMethodType != PaymentMethodType.Cash &&
                    paymentInfo?.PaymentMethodType != PaymentMethodType.Check)
                {
                    builder.AppendRasterLine("I agree to pay above total amount according to card issuer agreement.");
                    builder.AppendRasterLine(" ");
                    builder.AppendRasterLine(" ");
                    // With sw = 40, this prints "X" followed by 38 underscores, 39 characters in
                    // total.
                    builder.AppendRasterFormat("X".PadRight(sw-1, '_'));
                    builder.AppendRasterCenteredLine("SIGNATURE");
                }

                builder.AppendRasterLine(" ");
                builder.AppendRasterCenteredLine("THANK YOU");
                builder.AppendRasterLine(" ");
                builder.AppendRasterCenteredLine("https://www.schoolpay.example");
                builder.AppendRasterLine(" ");
                builder.AppendRasterLine(" ");
                builder.AppendRasterLine(" ");
                builder.AppendRasterLine(" ");
                builder.Cut(CutType.Partial);
            }
            return builder.GetCommands();
        }

        /// <summary>
        /// Prints the optional savings line, then subtotal, tax and total, and returns subtotal
        /// plus tax. totalSavings is only displayed and is not subtracted from the returned total.
        /// </summary>
        private static decimal AppendTotalsLines(IPrinterRequestBuilder builder, decimal subtotal, decimal tax, string promoCode, decimal totalSavings, bool isPromoCodeApplied, bool isProduct, decimal discountedTotal)
        {
            // One tab stop, 8 columns from the right edge (column 39 on a 47-wide line), so the
            // 8-wide amounts end at the margin.
            builder.ConfigureHorizontalTabs(builder.LineWidth - 8);
            // Worked example: a subtotal of 10.00 and tax of 0.80 give a printed and returned
            // total of 10.80.
            var total = subtotal + tax;
            // The savings line needs all three: the promo applied flag, a non-empty promoCode, and
            // products present.
            if (isPromoCodeApplied && !string.IsNullOrEmpty(promoCode) && isProduct)
            {
                builder.AppendLine(string.Empty);
                // The savings value is a string built from "-$" and totalSavings.ToString(), so it
                // is only right-aligned in 8 columns, without culture currency formatting.
                builder.AppendFormat($"Total Savings USD\t{"-$" + totalSavings.ToString(),8:C}\n");
            }
            builder.AppendLine(string.Empty);
            builder.AppendFormat($"Subtotal USD\t{subtotal,8:C}\n");
            builder.AppendFormat($"Tax USD\t{tax,8:C}\n");
            builder.AppendLine(string.Empty.PadLeft(builder.LineWidth, '-'));
            builder.AppendFormat($"TOTAL USD\t{total,8:C}\n");
            builder.AppendLine(string.Empty.PadLeft(builder.LineWidth, '-'));
            builder.AppendLine(string.Empty);
            // Clearing tabs here keeps later sections, such as the payment lines, from inheriting
            // this stop.
            builder.ClearHorizontalTabs();
            return total;
        }

        /// <summary>
        /// Raster version of the totals. The tab stop sits at sw-8, which is LineWidth minus 16,
        /// and the rules are sw dashes long.
        /// </summary>
        private static decimal AppendRasterTotalsLines(IPrinterRequestBuilder builder, decimal subtotal, decimal tax, string promoCode, decimal totalSavings, bool isPromoCodeApplied, bool isProduct, decimal discountedTotal)
        {
            var sw = builder.LineWidth - 8;
            builder.ConfigureHorizontalTabs(sw-8);
            var total = subtotal + tax;
            if (isPromoCodeApplied && !string.IsNullOrEmpty(promoCode) && isProduct)
            {
                builder.AppendRasterLine(string.Empty);
                // Same "-$" string construction as the text version, so the amount is padded
                // rather than currency-formatted.
                builder.AppendRasterFormat($"Total Savings USD\t{"-$" + totalSavings.ToString(), 8:C}\n");
            }

            builder.AppendRasterLine(string.Empty);
            builder.AppendRasterFormat($"Subtotal USD\t{subtotal,8:C}\n");
            builder.AppendRasterLine(string.Empty);
            builder.AppendRasterFormat($"Tax USD\t{tax,8:C}\n");

            builder.AppendRasterLine(string.Empty.PadLeft(sw, '-'));
            builder.AppendRasterFormat($"TOTAL USD\t{total,8:C}\n");

            builder.AppendRasterLine(string.Empty.PadLeft(sw, '-'));
            builder.AppendRasterLine(string.Empty);
            builder.ClearHorizontalTabs();

            // Returns subtotal plus tax, the same value as the text version.
            return total;
        }

        /// <summary>
        /// The installment note prints only for a non-null, non-empty list. A null list makes
        /// installments?.Count null, and the comparison with 0 is false.
        /// </summary>
        private static void AppendInstallments(IPrinterRequestBuilder builder, List<InstallmentItem> installments)
        {
            if (installments?.Count > 0)
            {
                builder.AppendLine("Payments made toward scheduled installments may not be reflected immediately on your account.");
                builder.AppendLine();
            }
        }

        /// <summary>
        /// Raster twin of AppendInstallments with the same null and empty rule.
        /// </summary>
        private static void AppendRasterInstallments(IPrinterRequestBuilder builder, List<InstallmentItem> installments)
        {
            if (installments?.Count > 0)
            {
                builder.AppendRasterLine("Payments made toward scheduled installments may not be reflected immediately on your account.");
                builder.AppendRasterLine(" ");
            }
        }

        /// <summary>
        /// A null paymentInfo makes both comparisons true, so the signature block prints. Only Cash
        /// and Check skip it.
        /// </summary>
        private static void AppendSignatureLine(IPrinterRequestBuilder builder, PaymentInfo paymentInfo)
        {
            if (paymentInfo?.PaymentMethodType != PaymentMethodType.Cash &&
                paymentInfo?.PaymentMethodType != PaymentMethodType.Check)
            {
                builder.AppendLine("I agree to pay above total amount according to card issuer agreement.");
                builder.AppendLine();
                builder.AppendLine();
                // The signature rule is "X" padded with underscores to LineWidth-1, for example 46
                // characters on a 47-wide line.
                builder.AppendCenteredLine("X".PadRight(builder.LineWidth-1, '_'));
                builder.AppendCenteredLine("SIGNATURE");
                builder.AppendLine();
            }
        }

        /// <summary>
        /// Prints nothing for a null paymentInfo. Otherwise it prints optional AP Code and Rec #
        /// lines, then lines that depend on the payment method.
        /// </summary>
        private void AppendPaymentInfo(IPrinterRequestBuilder builder, string orderNumber, PaymentInfo paymentInfo, decimal total)
        {
            if (paymentInfo != null)
            {
                if (!string.IsNullOrEmpty(paymentInfo.AuthorizationCode))
                {
                    builder.AppendLine("AP Code: " + paymentInfo.AuthorizationCode);
                }
                if (!string.IsNullOrEmpty(paymentInfo.GatewayTxnId))
                {
                    builder.AppendLine("Rec #: " + paymentInfo.GatewayTxnId);
                }
                // Only Cash, Check and the four listed card brands add lines. Other method types
                // stop after the AP Code and Rec # lines.
                switch (paymentInfo.PaymentMethodType)
                {
                    case PaymentMethodType.Cash:
                        builder.AppendFormat($"Cash Tendered: {paymentInfo.CashTendered:C}\n");
                        builder.AppendFormat($"Change: {paymentInfo.CashChange:C}\n\n");
                        break;
                    case PaymentMethodType.Check:
                        // The check amount is the computed receipt total, not a value stored on
                        // paymentInfo.
                        builder.AppendFormat($"Check Amount: {total:C}\n");
                        builder.AppendFormat("Check Number: " + paymentInfo.CheckNumber + "\n\n");
                        break;
                    case PaymentMethodType.Visa:
                    case PaymentMethodType.MasterCard:
                    case PaymentMethodType.Discover:
                    case PaymentMethodType.AmericanExpress:
                        // The card type text comes from the GetDescription extension on the enum
                        // value. AddCardDetails receives the same total.
                        builder.Append("Card Type: " + paymentInfo.PaymentMethodType.GetDescription() + "\n");
                        AddCardDetails(builder, paymentInfo, total);
                        break;
                }
            }
        }

        /// <summary>
        /// Adds each PaymentAmount into the caller's subtotal through ref. The return value mirrors
        /// that subtotal, and the callers here ignore it.
        /// </summary>
        private static decimal AppendMealPayments(IPrinterRequestBuilder builder, List<MealPayment> mealPayments, ref decimal subtotal)
        {
            if (mealPayments?.Count > 0)
            {
                // A single tab stop 7 columns from the right holds the amount. The same LineWidth
                // - 7 is the width passed to GetLines for student names.
                builder.ConfigureHorizontalTabs(builder.LineWidth - 7);
                builder.AppendLine("MEAL PAYMENTS");
                builder.AppendLine("Student\tAmount");
                builder.AppendLine(string.Empty.PadLeft(builder.LineWidth, '-'));
                foreach (var mp in mealPayments)
                {
                    var first = true;
                    // The first line from GetLines carries the amount. Later lines are indented
                    // four spaces with no amount.
                    foreach (var line in StringHelpers.GetLines(mp.Name, builder.LineWidth - 7))
                    {
                        if (first)
                        {
                            // The amount uses 0.00 in a 7-wide field, with no currency symbol.
                            // This format has no newline, so the AppendLine that follows ends the
                            // row.
                            builder.AppendFormat($"{line}\t{mp.PaymentAmount,7:0.00}");
                            builder.AppendLine(" ");
                            first = false;
                        }
                        else
                        {
                            builder.AppendFormat("    {0}\n", line);
                            builder.AppendLine(" ");
                        }
                    }
                    // The payment is added once per meal entry, however many lines its name took.
                    subtotal += mp.PaymentAmount;
                }
            }
            return subtotal;
        }

        /// <summary>
        /// Raster meal payments use a fixed width of 39, regardless of builder.LineWidth.
        /// </summary>
        private static decimal AppendRasterMealPayments(IPrinterRequestBuilder builder, List<MealPayment> mealPayments, ref decimal subtotal)
        {
            var sw = 39;
            if (mealPayments?.Count > 0)
            {
                builder.ConfigureHorizontalTabs(sw-7);
                builder.AppendRasterLine("MEAL PAYMENTS");
                builder.AppendRasterLine("Student\tAmount");
                builder.AppendRasterLine(string.Empty.PadLeft(sw, '-'));
                foreach (var mp in mealPayments)
                {
                    var first = true;
                    // Names are split into pieces for a width of 32 (39 - 7), matching the tab
                    // stop that holds the amount.
                    foreach (var line in StringHelpers.GetLines(mp.Name, sw-7))
                    {
                        if (first)
                        {

                            builder.AppendRasterFormat($"{line}\t{mp.PaymentAmount,7:0.00}\n");
                            first = false;
                        }
                        else
                        {
                            builder.AppendRasterFormat("    {0}\n", line);
                        }
                    }
                    // Same accumulation as the text version: one addition per meal entry, through
                    // ref.
                    subtotal += mp.PaymentAmount;
                }
            }
            return subtotal;
        }

        /// <summary>
        /// Prints a Qty/Description/Unit/Total table and adds each product's Subtotal and Tax into
        /// the caller's running totals. A null or empty list prints nothing and leaves the totals
        /// unchanged.
        /// </summary>
        private static void AppendProducts(IPrinterRequestBuilder builder, List<Product> products, ref decimal subtotal, ref decimal tax)
        {
        if (products?.Count > 0)
        {
            // On a 47-wide line, the stops fall at columns 4, 33 and 41, for description, unit
            // price and line total.
            builder.ConfigureHorizontalTabs(4, builder.LineWidth - 14, builder.LineWidth -6);
            builder.AppendLine("Qty\tDescription\tUnit\tTotal");
            builder.AppendLine(string.Empty.PadLeft(builder.LineWidth, '-'));
            int width;
            // The description wrap width is 27 only when LineWidth is exactly 47. Every other
            // width uses 12.
            if(builder.LineWidth == 47){
                width = 27;
            }else{
                width = 12;
            }
            foreach (var p in products)
            {
                var first = true;
                foreach (var line in StringHelpers.GetLines(p.Name, width))
                {
                    if (first)
                    {
                        // The first name line carries the quantity (right-aligned in 3) and the
                        // unit price and line total (each 7 wide, 0.00 format).
                        builder.AppendFormat($"{p.Quantity,3}\t{line}\t{p.UnitPrice,7:0.00}\t{p.Subtotal,7:0.00}\n");
                        first = false;
                    }
                    else
                    {
                      // Continuation lines start with a tab, so they sit under the description
                      // column.
                      builder.AppendFormat("\t{0}\n", line);
                    }
                }
                // The totals come from the product's own Subtotal and Tax, not from Quantity times
                // UnitPrice.
                subtotal += p.Subtotal;
                tax += p.Tax;
            }
        }
        }

        /// <summary>
        /// Raster product table with fixed-width columns built by string padding rather than tab
        /// stops.
        /// </summary>
        private static void AppendRasterProducts(IPrinterRequestBuilder builder, List<Product> products, ref decimal subtotal, ref decimal tax)
        {
        if (products?.Count > 0)
        {
            builder.AppendRaster("SALE");
            // The header pads to 27 + 5 + 7 = 39 characters.
            builder.AppendRaster($"{"Qty Description",-27}{"Unit",-5}{"Total",7}");
            builder.AppendRaster(string.Empty.PadLeft(builder.LineWidth - 8, '-'));
                // A name width of 19 makes each first row 3 + 1 + 19 + 1 + 7 + 1 + 7 = 39
                // characters, the same width as the header.
                var sw = 19;
            foreach (var p in products)
            {
                var first = true;
                foreach (var line in StringHelpers.GetLines(p.Name, sw))
                {
                    if (first)
                    {

                        builder.AppendRasterFormat($"{p.Quantity,-3} {line,-19} {p.UnitPrice,7:0.00} {p.Subtotal,7:0.00}");
                        builder.AppendRasterLine(" ");
                        first = false;
                    }
                    else
                    {
                        // Continuation name lines are indented four spaces, which lines them up
                        // under the description column after the 3-wide quantity and a space.
                        builder.AppendRasterLine("    " + line);
                        builder.AppendRasterLine(" ");
                    }
                }
                // As in the text version, the caller's subtotal and tax are incremented once per
                // product.
                subtotal += p.Subtotal;
                tax += p.Tax;
            }
        }
        }

        /// <summary>
        /// Puts Date at the left and Time at a tab 14 columns from the right, then clears the tab
        /// stop.
        /// </summary>
        private static void AppendDateTime(IPrinterRequestBuilder builder, DateTime transactionDateTime)
        {
            builder.ConfigureHorizontalTabs(builder.LineWidth - 14);
            builder.AppendLine($"Date: {transactionDateTime.Date:MM/dd/yyyy}\tTime: {transactionDateTime:hh:mm tt}");
            builder.ClearHorizontalTabs();
        }

        /// <summary>
        /// The address lines print only when the first street line is non-empty. Line two is
        /// optional, and the city line needs both city and state; the zip is appended as given.
        /// </summary>
        private static void AppendAddress(IPrinterRequestBuilder builder, string streetAddressLine1, string streetAddressLine2, string city, string state, string zip)
        {
            if (!string.IsNullOrEmpty(streetAddressLine1))
            {
                builder.AppendCenteredLine(streetAddressLine1);
                if (!string.IsNullOrEmpty(streetAddressLine2))
                {
                    builder.AppendCenteredLine(streetAddressLine2);
                }
                if (!string.IsNullOrEmpty(city) && !string.IsNullOrEmpty(state))
                {
                    // For example, city "Springfield", state "IL" and zip "62701" print as
                    // "Springfield, IL 62701". A null zip leaves a trailing space.
                    builder.AppendCenteredLine(city + ", " + state + " " + zip);
                }
            }
            // A blank line always follows, even when no address lines were printed.
            builder.AppendLine();
        }

        /// <summary>
        /// Raster twin of AppendAddress with the same conditions, ending with a single blank raster
        /// line.
        /// </summary>
        private static void AppendRasterAddress(IPrinterRequestBuilder builder, string streetAddressLine1, string streetAddressLine2, string city, string state, string zip)
        {
            if (!string.IsNullOrEmpty(streetAddressLine1))
            {
                builder.AppendRasterCenteredLine(streetAddressLine1);
                if (!string.IsNullOrEmpty(streetAddressLine2))
                {
                    builder.AppendRasterCenteredLine(streetAddressLine2);
                }
                if (!string.IsNullOrEmpty(city) && !string.IsNullOrEmpty(state))
                {
                    builder.AppendRasterCenteredLine(city + ", " + state + " " + zip);
                }
            }
            builder.AppendRaster(" ");
        }

        /// <summary>
        /// Tap and Emv map to "Contact", Contactless and ContactlessMsd to "Contactless", and Swipe
        /// to "Swipe". Manual, Fallback and any other value return an empty string.
        /// </summary>
        private string GetEntryModeDescription(EntryType type)
        {
            switch (type)
            {
                case EntryType.Tap:
                case EntryType.Emv:
                    return "Contact";
                case EntryType.Contactless:
                case EntryType.ContactlessMsd:
                    return "Contactless";
                case EntryType.Swipe:
                    return "Swipe";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Every chip or contactless type, including Tap, Emv, Contactless and ContactlessMsd,
        /// returns "Chip Read". Manual, Swipe and Fallback get their own labels, and any other
        /// value returns an empty string.
        /// </summary>
        private string GetEntryLegend(EntryType type)
        {
            switch (type)
            {
                case EntryType.Tap:
                    return "Chip Read";
                case EntryType.Manual:
                    return "Manual";
                case EntryType.Swipe:
                    return "Mag Stripe";
                case EntryType.Emv:
                    return "Chip Read";
                case EntryType.Fallback:
                    return "Fallback";
                case EntryType.Contactless:
                    return "Chip Read";
                case EntryType.ContactlessMsd:
                    return "Chip Read";
                default:
                    return string.Empty;
            }
        }
    }
}
