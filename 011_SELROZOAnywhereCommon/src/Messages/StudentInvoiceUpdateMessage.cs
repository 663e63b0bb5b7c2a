/*
 * Message with no payload beyond its sender, signalling a student invoice update.
 */
namespace SELROZO.Anywhere.Common.Messages
{
    public class StudentInvoiceUpdateMessage : TinyMessenger.TinyMessageBase
    {
        public StudentInvoiceUpdateMessage(object sender) : base(sender)
        {
        }
    }
}
