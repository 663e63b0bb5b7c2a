/*
 * Message with no payload beyond its sender, signalling a user name update.
 */
using TinyMessenger;

namespace SELROZO.Anywhere.Common.Messages
{
    public class UserNameUpdateMessage: TinyMessageBase
    {
        public UserNameUpdateMessage(object sender) : base(sender)
        {
        }
    }
}
