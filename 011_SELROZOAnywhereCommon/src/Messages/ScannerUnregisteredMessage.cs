/*
 * Message with no payload beyond its sender, signalling that a scanner was unregistered.
 */
using TinyMessenger;

namespace SELROZO.Anywhere.Common.Messages
{
    public class ScannerUnregisteredMessage: TinyMessageBase
    {
        public ScannerUnregisteredMessage(object sender) : base(sender)
        {
        }
    }
}
