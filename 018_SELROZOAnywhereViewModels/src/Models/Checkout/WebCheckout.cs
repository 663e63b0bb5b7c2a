/*
 * Identifies a checkout started from the web: the client id, cart id and return target are fixed
 * at construction, while the preview is filled in later by the start step.
 */
using SELROZO.Anywhere.Models;

namespace SELROZO.Anywhere.ViewModels.Models.Checkout
{
    public class WebCheckout
    {
        public string ClientId { get; }

        public string CartId { get; }

        public string ReturnToSite { get; }

        public CheckoutPreview CheckoutPreview { get; set; }

        public WebCheckout(string clientId, string cartId, string returnToSite)
        {
            ClientId = clientId;
            CartId = cartId;
            ReturnToSite = returnToSite;
        }
    }
}
