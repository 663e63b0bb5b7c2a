/*
 * Message asking for a checkout popup to open or close, carrying the client, cart, return site and
 * cart type it concerns.
 */
using SELROZO.Anywhere.Common.Messages;
using TinyMessenger;

namespace SELROZO.Anywhere.Common.Messages
{
    public class CheckoutPopupMessage : TinyMessageBase
    {
        public CheckoutPopupMessage(object sender, bool open, string clientId, string cartId, string returnToSite, CartType type) : base(sender)
        {
            Open = open;
            ClientId = clientId;
            CartId = cartId;
            ReturnToSite = returnToSite;
            CartType = type;
        }

        /// <summary>
        /// This short form builds a closed-popup message with empty strings and CartType.App.
        /// </summary>
        public CheckoutPopupMessage(object sender) : this(sender, false, string.Empty, string.Empty, string.Empty, CartType.App) { }

        public string ClientId { get; }
        public string CartId { get; }
        public string ReturnToSite { get; }
        public bool Open { get; }
        public CartType CartType { get; }
    }
}
