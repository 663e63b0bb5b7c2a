/*
 * Message carrying the shift-mode flag, held both as the generic Content and as Enabled.
 */
using TinyMessenger;

namespace SELROZO.Anywhere.Common.Messages
{
    public class ShiftModeEnabledMessage: GenericTinyMessage<bool>
    {
        public ShiftModeEnabledMessage(object sender, bool enabled) : base(sender, enabled)
        {
            Enabled = enabled;
        }

        public bool Enabled { get; }
    }
}
