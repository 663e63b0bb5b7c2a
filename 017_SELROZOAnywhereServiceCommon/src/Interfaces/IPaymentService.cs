/*
 * Declares payment reads by start date, order group or order, a refund call, and receipt contact
 * lookup and update, all using domain types such as Transaction.
 */
using SELROZO.Anywhere.Models;

namespace SELROZO.Anywhere.Service.Common.Interfaces;

public interface IPaymentService
{
    IEnumerable<Transaction> GetPayments(string startDate);

    IEnumerable<Transaction> GetPaymentsByOrderGroupId(string orderGroupId);

    Transaction GetPaymentByOrder(string orderId);

    /// <summary>
    /// The flag here is named selectAllByDefault, and the reason and admin credentials default to
    /// null.
    /// </summary>
    RefundOrderResult PaymentRefund(Transaction payments, bool selectAllByDefault, string refundReason = null, string adminUserName = null, string adminPassword = null);

    ReceiptContactInfo GetReceiptContactInfo(string ccKey);

    ReceiptContactInfo UpdateReceiptContactInfo(string ccKey, string email, string phoneNumber);
}
