/*
 * Message carrying the address checkout should go to. The string constructor uses new Uri, which
 * throws on null, relative or malformed text.
 */
using System;

namespace SELROZO.Anywhere.Common.Messages
{
    public class CheckoutRedirectMessage: TinyMessenger.TinyMessageBase
    {
        public CheckoutRedirectMessage(object sender, Uri redirect) : base(sender)
        {
            RedirectUri = redirect;
        }

        public CheckoutRedirectMessage(object sender, string redirect) : this(sender, new Uri(redirect)){}

        public Uri RedirectUri { get;   }
    }
}
