/*
 * Presents a MultiLineInvoice as a ticket list entry. It appears under the "Invoices" group with a
 * fixed image, no quantity and the invoice id as its description. Key is a constant.
 */
using System;
using Xamarin.Forms;
using SELROZO.Anywhere.Core.Interfaces;

namespace SELROZO.Anywhere.Models
{
    public class InvoiceTicketListItem : TicketListItem, IParameter, IEquatable<InvoiceTicketListItem>
    {
        public const string ParameterKey = "InvoiceTicketListItem";
        public override bool ShowQuantity => false;

        public override string Description => Invoice?.InvoiceID;

        public override ImageSource ImageSource => ImageSource.FromFile("DefaultInvoiceImage");

        public MultiLineInvoice Invoice { get; set; }

        public override string Group => "Invoices";

        public override string Key => ParameterKey;

        /// <summary>
        /// A null argument or any object that is not an InvoiceTicketListItem is unequal.
        /// </summary>
        public override bool Equals(Object other)
        {
            var inv = other as InvoiceTicketListItem;

            if (inv == null)
                return false;
            return Equals(inv);
        }
        /// <summary>
        /// Compares invoice keys with ordinal string equality. A null key on the other item gives
        /// false, and a null key on this item is compared as an empty string.
        /// </summary>
        public bool Equals(InvoiceTicketListItem other) => other.Invoice?.InvoiceKey?.Equals(Invoice?.InvoiceKey ?? string.Empty) ?? false;
    }
}
