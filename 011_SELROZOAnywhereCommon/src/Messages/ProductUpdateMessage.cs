/*
 * Message with no payload beyond its sender, signalling a product update.
 */
using TinyMessenger;

namespace SELROZO.Anywhere.Common.Messages
{
    public class ProductUpdateMessage: TinyMessageBase
    {
        public ProductUpdateMessage(object sender) : base(sender)
        {
        }
    }
}
