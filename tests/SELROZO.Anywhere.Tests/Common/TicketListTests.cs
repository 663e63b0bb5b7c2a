/*
 * Checks TicketList.RemoveAll, which takes a set of keys and a match function and removes items of
 * the named type that match any key, after which Total covers only what remains.
 */
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Models;

namespace SELROZO.Anywhere.Tests.Common;

// After a checkout, the approved items are taken out of the cart by key (ProcessPaymentHandler.RemoveCompleted*).
public class TicketListTests
{
    /// <summary>
    /// Each invoice is 1 x 10, so each one removed takes 10 off the total.
    /// </summary>
    private static InvoiceTicketListItem Invoice(string key) => new InvoiceTicketListItem { Invoice = new MultiLineInvoice { InvoiceKey = key }, Quantity = 1, Price = 10m };

    [Fact]
    public void RemoveAll_takes_out_only_the_items_of_the_given_type_that_match_a_key_and_updates_the_total()
    {
        var meal = new MealPaymentTicketListItem { Student = new Student { StudentKey = "A" }, Quantity = 1, Price = 5m };
        var list = new TicketList { Invoice("A"), Invoice("B"), meal };

        // Key A removes invoice A. Key C matches nothing and is ignored. The meal item also has
        // student key A, but it is another type, so it is never tested. The total left is 10 for B
        // plus 5 for the meal, 15.
        list.RemoveAll<string, InvoiceTicketListItem>(new[] { "A", "C" }, (item, key) => item.Invoice.InvoiceKey == key);

        Assert.Equal(new[] { "B" }, list.OfType<InvoiceTicketListItem>().Select(i => i.Invoice.InvoiceKey));
        Assert.Contains(meal, list);
        Assert.Equal(15m, list.Total);
    }
}
