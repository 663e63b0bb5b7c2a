/*
 * TinyMessenger message carrying a TabItemChange, which names a tab by a value-type TEnum and sets
 * its enabled state.
 */
using TinyMessenger;

namespace SELROZO.Anywhere.Core.Messaging.Messages
{
    public class TabItemChangeMessage<TEnum> : GenericTinyMessage<TabItemChange<TEnum>> where TEnum : struct
    {
        public TabItemChangeMessage(object sender, TabItemChange<TEnum> content) : base(sender, content)
        {
        }
    }
}
