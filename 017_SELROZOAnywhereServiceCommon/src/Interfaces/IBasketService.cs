/*
 * Declares basket operations over a ticket-list type T: reading allowed payment methods, checking
 * out through overloads that differ in what identifies the purchase and how card data arrived,
 * previewing a checkout, validating a promo code and sending a receipt.
 */
using CALNOREN.Card.Reader.Core.Models;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Models.Interfaces;
using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Service.Common.Interfaces;

/// <summary>
/// T is contravariant, which is allowed because it appears only as an input, so an implementation
/// for a base ticket-list type serves where a derived one is expected.
/// </summary>
public interface IBasketService<in T>
{
    AcceptedPaymentMethods GetAllowedPaymentMethods(T ticketList, string cartId = null);

    /// <summary>
    /// Checks out a cart by id from swipe or manual card entry, with optional check number and
    /// signature bytes.
    /// </summary>
    Checkout Checkout(SwipeData swipeData, PaymentMethodType type, string cartId, ManualEntryCardData manualEntryCardData = null,
        string checkNumber = null, string merchant = null, string salesTag = null, byte[] signatureBytes = null,
        string promoCode = null, string localShiftKey = null);

    /// <summary>
    /// Same cart checkout, but from EMV chip data; it has no manual entry, check or signature
    /// parameters.
    /// </summary>
    Checkout Checkout(EmvData emvData, PaymentMethodType type, string cartId, string merchant = null, string salesTag = null,
        string promoCode = null, string localShiftKey = null);

    /// <summary>
    /// Checks out an order from EMV data; here the cart id is optional.
    /// </summary>
    Checkout Checkout(Order item, EmvData emvData, PaymentMethodType type, string cartId = null, string merchant = null, string salesTag = null,
        string promoCode = null, string localShiftKey = null);

    /// <summary>
    /// Passes the ticket list itself instead of a cart id.
    /// </summary>
    Checkout Checkout(T ticketList, SwipeData swipeData, PaymentMethodType type, ManualEntryCardData manualEntryCardData = null,
        string checkNumber = null, string merchant = null, string salesTag = null, byte[] signatureBytes = null,
        string promoCode = null, string localShiftKey = null);

    Checkout Checkout(T ticketList, EmvData emvData, PaymentMethodType type,
        string merchant = null, string salesTag = null,
        string promoCode = null, string localShiftKey = null);

    /// <summary>
    /// Takes a transaction instead; unlike the others it has no merchant or signature parameter.
    /// </summary>
    Checkout Checkout(Transaction transaction, SwipeData swipeData, PaymentMethodType type, ManualEntryCardData manualEntryCardData = null,
        string checkNumber = null, string salesTag = null,
        string promoCode = null, string localShiftKey = null);

    /// <summary>
    /// Takes the concrete ITicketList&lt;TicketListItem&gt;, not T, and a promo code id rather than
    /// a code.
    /// </summary>
    CheckoutPreview CheckoutPreview(ITicketList<TicketListItem> ticketList, SwipeData swipeData, PaymentMethodType type,
        ManualEntryCardData manualEntryCardData = null, string checkNumber = null, string cartId = null, string promoCodeId = null);

    /// <summary>
    /// Returns the same preview type as CheckoutPreview, given only the ticket list and promo code
    /// id.
    /// </summary>
    CheckoutPreview PromoCodeValidation(ITicketList<TicketListItem> ticketList, string promoCodeId = null);
    /// <summary>
    /// The receipt text is optional and defaults to null.
    /// </summary>
    void SendEmailPhoneReceipt(string emailAddress, string phoneNumber, string orderKey, string receipt = null);
}
