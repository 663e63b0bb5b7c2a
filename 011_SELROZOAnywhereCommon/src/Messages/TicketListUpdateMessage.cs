/*
 * Message with no payload beyond its sender, signalling a ticket list update.
 */
using TinyMessenger;

namespace SELROZO.Anywhere.Common.Messages
{
    public class TicketListUpdateMessage: TinyMessageBase
    {
        public TicketListUpdateMessage(object sender) : base(sender)
        {
        }
    }
}
