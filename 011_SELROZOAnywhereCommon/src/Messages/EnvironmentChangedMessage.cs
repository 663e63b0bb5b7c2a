/*
 * Message with no payload beyond its sender, signalling an environment change.
 */
using TinyMessenger;

namespace SELROZO.Anywhere.Common.Messages
{
    public class EnvironmentChangedMessage : TinyMessageBase
    {
        public EnvironmentChangedMessage(object sender) : base(sender)
        {
        }
    }
}
