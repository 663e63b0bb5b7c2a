/*
 * Declares a lookup of a student's multi-line invoices by student ID.
 */
using SELROZO.Anywhere.Models;
namespace SELROZO.Anywhere.Service.Common.Interfaces;
public interface IStudentInvoiceService
{
    IEnumerable<MultiLineInvoice> GetStudentInvoices(string studentID);
}
