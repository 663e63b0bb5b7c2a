/*
 * Declares parameterless reads returning an invoice sequence or a single Invoice.
 */
using SELROZO.Anywhere.Models;

namespace SELROZO.Anywhere.Service.Common.Interfaces;

public interface IInvoiceService
{
    IEnumerable<Invoice> GetInvoices();

    Invoice GetInvoice();
}
