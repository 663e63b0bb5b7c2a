/*
 * Message carrying a flyout flag, held both as the generic Content and as Enabled.
 */
using TinyMessenger;

namespace SELROZO.Anywhere.Common.Messages
{
    public class FlyoutMessage : GenericTinyMessage<bool>
    {
        public FlyoutMessage(object sender, bool enabled) : base(sender, enabled)
        {
            Enabled = enabled;
        }

        public bool Enabled { get; }
    }
}
