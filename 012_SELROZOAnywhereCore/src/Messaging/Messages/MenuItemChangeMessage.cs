/*
 * TinyMessenger message carrying a MenuItemChange, a flyout item's enabled state and title.
 */
using TinyMessenger;

namespace SELROZO.Anywhere.Core.Messaging.Messages
{
    public class MenuItemChangeMessage : GenericTinyMessage<MenuItemChange>
    {
        public MenuItemChangeMessage(object sender, MenuItemChange content) : base(sender, content)
        {
        }
    }
}
