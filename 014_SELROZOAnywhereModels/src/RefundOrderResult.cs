/*
 * The outcome of a refund request: a numeric result, a message, a type and the related payment
 * transaction.
 */
using System.Diagnostics.CodeAnalysis;

namespace SELROZO.Anywhere.Models
{
    [SuppressMessage("ReSharper", "MemberCanBePrivate.Global", Justification = "Models NEED public members!")]
    public class RefundOrderResult
    {
        public int Result { get; set; }

        public string Message { get; set; }

        public string Type { get; set; }

        public Transaction Payments { get; set; }
    }
}
