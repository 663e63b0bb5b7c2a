/*
 * TinyMessenger message with no payload; only its type and sender matter.
 */
using TinyMessenger;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Core.Messaging.Messages
{
    public class FlyoutRefreshMessage : TinyMessageBase
    {
        public FlyoutRefreshMessage(object sender):base(sender)
        {
        }
    }
}
