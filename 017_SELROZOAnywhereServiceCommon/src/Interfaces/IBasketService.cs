using CALNOREN.Card.Reader.Core.Models;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Models.Interfaces;
using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Service.Common.Interfaces;

public interface IBasketService<in T>
{
    AcceptedPaymentMethods GetAllowedPaymentMethods(T ticketList, string cartId = null);

    Checkout Checkout(SwipeData swipeData, PaymentMethodType type, string cartId, ManualEntryCardData manualEntryCardData = null,
        string checkNumber = null, string correlationId = null, string location = null, byte[] signatureBytes = null,
        string promoCodeId = null, string shiftKey = null);

    Checkout Checkout(EmvData emvData, PaymentMethodType type, string cartId, string correlationId = null, string location = null,
        string promoCodeId = null, string shiftKey = null);

    Checkout Checkout(Order item, EmvData emvData, PaymentMethodType type, string cartId = null, string correlationId = null, string location = null,
        string promoCodeId = null, string shiftKey = null);

    Checkout Checkout(T ticketList, SwipeData swipeData, PaymentMethodType type, ManualEntryCardData manualEntryCardData = null,
        string checkNumber = null, string correlationId = null, string location = null, byte[] signatureBytes = null,
        string promoCodeId = null, string shiftKey = null);

    Checkout Checkout(T ticketList, EmvData emvData, PaymentMethodType type,
        string correlationId = null, string location = null,
        string promoCodeId = null, string shiftKey = null);

    Checkout Checkout(Transaction transaction, SwipeData swipeData, PaymentMethodType type, ManualEntryCardData manualEntryCardData = null,
        string checkNumber = null, string location = null,
        string promoCodeId = null, string shiftKey = null);

    CheckoutPreview CheckoutPreview(ITicketList<TicketListItem> ticketList, SwipeData swipeData, PaymentMethodType type,
        ManualEntryCardData manualEntryCardData = null, string checkNumber = null, string cartId = null, string promoCodeId = null);

    CheckoutPreview PromoCodeValidation(ITicketList<TicketListItem> ticketList, string promoCodeId = null);
    void SendEmailPhoneReceipt(string emailAddress, string phoneNumber, string orderKey, string receipt = null);
}
