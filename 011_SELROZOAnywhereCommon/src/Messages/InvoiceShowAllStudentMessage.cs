/*
 * Message with a show-all-students flag that defaults to false. The flag is held both as the
 * generic Content and as ShowAllStudentsInInvoice.
 */
namespace SELROZO.Anywhere.Common.Messages
{
    public class InvoiceShowAllStudentMessage : TinyMessenger.GenericTinyMessage<bool>
    {
        public InvoiceShowAllStudentMessage(object sender, bool showAllStudentsInInvoice = false) : base(sender, showAllStudentsInInvoice)
        {
            ShowAllStudentsInInvoice = showAllStudentsInInvoice;
        }

        public bool ShowAllStudentsInInvoice { get; }
    }
}
