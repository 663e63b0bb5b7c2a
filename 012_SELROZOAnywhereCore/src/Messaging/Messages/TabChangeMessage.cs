/*
 * TinyMessenger message carrying a TabChange with enabled state and title.
 */
using TinyMessenger;

namespace SELROZO.Anywhere.Core.Messaging.Messages
{
    public class TabChangeMessage : GenericTinyMessage<TabChange>
    {
        public TabChangeMessage(object sender, TabChange content) : base(sender, content)
        {
        }
    }
}
