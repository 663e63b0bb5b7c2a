/*
 * Message with no payload beyond its sender, signalling a remote configuration update.
 */
using TinyMessenger;

namespace SELROZO.Anywhere.Common.Messages
{
    public class RemoteConfigurationUpdateMessage: TinyMessageBase
    {
        public RemoteConfigurationUpdateMessage(object sender) : base(sender)
        {
        }
    }
}
