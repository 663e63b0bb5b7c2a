/*
 * Renders receipts through ReceiptDesign and the debug printer builder, then checks the printed
 * text line by line. Render wraps the payment under test in one fixed order: a $25.00 product line
 * with $2.00 tax and a $10.00 meal payment. Each test asserts exact lines, so column widths,
 * wrapping and currency formatting are all pinned.
 */
using System.Globalization;
using System.Text;
using CALNOREN.Card.Reader.Core.Enums;
using CALNOREN.Payments.Printers.Common;
using CALNOREN.Payments.Printers.Common.Models;

namespace SELROZO.Anywhere.Tests.Devices;

public class ReceiptDesignTests
{
    private static string[] Render(PaymentInfo payment, int copies = 1)
    {
        // Money is formatted from the current culture, so the expected "$35.00" strings only match
        // once en-US is set.
        CultureInfo.CurrentCulture = new CultureInfo("en-US");
        var data = new ReceiptData
        {
            CompanyName = "LINCOLN USD",
            CompanyAddress = new Address { AddressLine1 = "1 MAIN ST", City = "SPRINGFIELD", State = "IL", PostalCode = "62701" },
            OrderNumber = "ORD-1",
            TransactionDateTime = new DateTime(2026, 3, 4, 13, 5, 0),
            Products = new List<Product> { new() { Name = "Yearbook Deluxe", Quantity = 2, UnitPrice = 12.50m, Subtotal = 25.00m, Tax = 2.00m } },
            Invoices = new List<Product>(),
            MealPayments = new List<MealPayment> { new() { Name = "Ann Lee", PaymentAmount = 10.00m } },
            Installments = new List<InstallmentItem>(),
            PaymentInfo = payment
        };
        // The copies argument is passed through, so a card receipt is rendered once per copy in
        // the same byte stream.
        var bytes = new ReceiptDesign().GetReceiptData(new DebugReceiptPrinterRequestBuilder(), data, copies);
        // Trailing spaces are trimmed so that padded columns can be compared as exact strings.
        return Encoding.ASCII.GetString(bytes).Split(Environment.NewLine).Select(l => l.TrimEnd()).ToArray();
    }

    [Fact]
    public void A_card_receipt_lists_items_totals_and_card_details_once_per_copy()
    {
        var lines = Render(new PaymentInfo
        {
            PaymentMethodType = PaymentMethodType.Visa,
            AuthorizationCode = "AUTH42",
            GatewayTxnId = "GW789",
            CreditCardData = new CreditCardData
            {
                CardHolderName = "JANE DOE",
                PanLastFour = "1111",
                EntryMode = EntryType.Tap,
                EmvData = new EmvData { ApplicationLabel = "VISA CREDIT", AID = "A0000000031010", TC = "9F26AB" }
            }
        }, copies: 2);

        // The name column holds 12 characters, so "Yearbook Deluxe" breaks after "Yearbook Del" (8
        // letters, a space and 3 letters), with quantity 2, unit price 12.50 and subtotal 25.00 on
        // the same line.
        Assert.Contains("  2 Yearbook Del  12.50   25.00", lines);
        // The rest of the name starts on its own line, indented four spaces to sit under the name
        // column after "  2 ".
        Assert.Contains("    uxe", lines);
        Assert.Contains("Ann Lee                  10.00", lines);
        // $35.00 is the product subtotal of 25.00 plus the 10.00 meal payment; the total adds the
        // 2.00 tax to give 37.00.
        Assert.Contains("Subtotal USD            $35.00", lines);
        Assert.Contains("Tax USD                  $2.00", lines);
        Assert.Contains("TOTAL USD               $37.00", lines);
        var card = new[] { "AP Code: AUTH42", "Rec #: GW789", "Card Type: Visa", "Charge: $37.00", "Cardholder Name: JANE DOE",
            "Credit Card: ************1111", "Entry Mode: Contact", "Entry: Chip Read", "AVS: 0", "", "APP Name: VISA CREDIT",
            "AID: A0000000031010", "TC: 9F26AB" };
        // Skip and Take compare the whole block from its first line, so order and adjacency both
        // count; if the first line is missing, IndexOf gives -1, Skip(-1) skips nothing, and the
        // receipt's top lines fail the comparison.
        var start = Array.IndexOf(lines, card[0]);
        Assert.Equal(card, lines.Skip(start).Take(card.Length));
        // With copies: 2, the copy heading and the cut line each appear twice.
        Assert.Equal(2, lines.Count(l => l.Contains("CARD HOLDER COPY")));
        Assert.Equal(2, lines.Count(l => l.Contains(" CUT ")));
        Assert.Contains(lines, l => l.Trim() == "SIGNATURE");
    }

    [Fact]
    public void A_cash_receipt_shows_tendered_and_change_and_no_card_or_signature_lines()
    {
        // Tendered 40 less the 37 total gives the 3 change passed in; the receipt prints both
        // values as given.
        var lines = Render(new PaymentInfo { PaymentMethodType = PaymentMethodType.Cash, CashTendered = 40m, CashChange = 3m });

        Assert.Contains("Cash Tendered: $40.00", lines);
        Assert.Contains("Change: $3.00", lines);
        Assert.DoesNotContain(lines, l => l.StartsWith("Charge:") || l.Trim() == "SIGNATURE" || l.Contains("CARD HOLDER COPY"));
    }
}
