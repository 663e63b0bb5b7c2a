/*
 * TinyMessenger message with no payload; only its type and sender matter.
 */
using TinyMessenger;

namespace SELROZO.Anywhere.Core.Messaging.Messages
{
    public class ShellInitializedMessage : TinyMessageBase
    {
        public ShellInitializedMessage(object sender) : base(sender)
        {
        }
    }
}
