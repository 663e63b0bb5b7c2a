/*
 * TinyMessenger message carrying a MenuChange with enabled state and title.
 */
using TinyMessenger;

namespace SELROZO.Anywhere.Core.Messaging.Messages
{
    public class MenuChangeMessage : GenericTinyMessage<MenuChange>
    {
        public MenuChangeMessage(object sender, MenuChange content) : base(sender, content)
        {
        }
    }
}
