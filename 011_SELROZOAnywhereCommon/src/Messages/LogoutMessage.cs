/*
 * Message with no payload beyond its sender, signalling logout.
 */
using TinyMessenger;

namespace SELROZO.Anywhere.Common.Messages
{
    public class LogoutMessage : TinyMessageBase
    {
        public LogoutMessage(object sender) : base(sender)
        {
        }
    }
}
