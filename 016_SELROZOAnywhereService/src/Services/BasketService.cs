/*
 * Builds payment details and funding data for basket checkouts and previews, sends them through
 * the endpoint client, and maps the responses into app models. The overloads differ in where the
 * items come from: a server-side cart id, a ticket list, an order or a transaction. They also
 * differ in how the card data arrives: through GetPaymentDetails for swiped, manually entered,
 * cash or check payments, or as EMV data mapped by AutoMapper. GetPaymentDetails checks the card
 * reader type first, then track data, then manual entry, then cash or check.
 */
using System;
using System.Linq;
using CALNOREN.Card.Reader.Core.Models;
using CALNOREN.Card.Reader.Core.Enums;
using AutoMapper;
using SELROZO.Anywhere.Models.Interfaces;
using SELROZO.Anywhere.Service.Common.Interfaces;
using SELROZO.Anywhere.Service.Common.Models;
using SELROZO.Anywhere.Service.Helpers;
using SELROZO.Anywhere.Models;
using CALNOREN.Card.Reader.Devices.PAX;
using CALNOREN.Card.Reader.Devices.Quest;

namespace SELROZO.Anywhere.Service.Services
{
    public class BasketService : ServiceBase, IBasketService<ITicketList<TicketListItem>>
    {
        public BasketService(IEndpointServiceClient endpoint, IMapper mapper) : base(endpoint, mapper) { }
        
        /// <summary>
        /// FundingDetailsHelpers derives the phone, store and meal funding from the ticket list.
        /// The endpoint's flags are then copied field by field into the app model rather than
        /// mapped.
        /// </summary>
        public AcceptedPaymentMethods GetAllowedPaymentMethods(ITicketList<TicketListItem> ticketList) 
        {
            var fundingDetails = FundingDetailsHelpers.GetFundingDetails(ticketList);
            var acceptedPaymentMethods = Endpoint.GetAcceptedPaymentMethods(fundingDetails.phoneFundingDetails, fundingDetails.storeFundingDetails, fundingDetails.mealFundingDetails);
            return new AcceptedPaymentMethods
            {
                IsVisaAccepted = acceptedPaymentMethods.IsVisaAccepted,
                IsDiscoverAccepted = acceptedPaymentMethods.IsDiscoverAccepted,
                IsMasterCardAccepted = acceptedPaymentMethods.IsMasterCardAccepted,
                IsAmexCardAccepted = acceptedPaymentMethods.IsAmexCardAccepted,
                IsCashAccepted = acceptedPaymentMethods.IsCashAccepted,
                IsCheckAccepted = acceptedPaymentMethods.IsCheckAccepted,
                IsAnyPaymentMethodAccepted = acceptedPaymentMethods.IsAnyPaymentMethodAccepted
            };
        }

        /// <summary>
        /// A non-empty cart id takes precedence, and the ticket list is not read on that path, so
        /// it may be null there.
        /// </summary>
        public AcceptedPaymentMethods GetAllowedPaymentMethods(ITicketList<TicketListItem> ticketList, string cartId)
        {
            MobileAcceptedPaymentMethods acceptedPaymentMethods;
            if (!string.IsNullOrEmpty(cartId))
            {
                acceptedPaymentMethods = Endpoint.GetAcceptedPaymentMethodsByCartId(cartId);
            }
            else
            {
                var fundingDetails = FundingDetailsHelpers.GetFundingDetails(ticketList);
                acceptedPaymentMethods = Endpoint.GetAcceptedPaymentMethods(fundingDetails.phoneFundingDetails, fundingDetails.storeFundingDetails, fundingDetails.mealFundingDetails);
            }

            return new AcceptedPaymentMethods
            {
                IsVisaAccepted = acceptedPaymentMethods.IsVisaAccepted,
                IsDiscoverAccepted = acceptedPaymentMethods.IsDiscoverAccepted,
                IsMasterCardAccepted = acceptedPaymentMethods.IsMasterCardAccepted,
                IsAmexCardAccepted = acceptedPaymentMethods.IsAmexCardAccepted,
                IsCashAccepted = acceptedPaymentMethods.IsCashAccepted,
                IsCheckAccepted = acceptedPaymentMethods.IsCheckAccepted,
                IsAnyPaymentMethodAccepted = acceptedPaymentMethods.IsAnyPaymentMethodAccepted
            };
        }

        /// <summary>
        /// Cart-based checkout for swiped, manual, cash or check payments. When GetPaymentDetails
        /// finds no usable input, it returns null and those null details are passed on to the
        /// endpoint.
        /// </summary>
        public Checkout Checkout(SwipeData swipeData, PaymentMethodType type, string cartId, ManualEntryCardData manualEntryCardData = null, string checkNumber = null, string correlationId = null, 
            string location = null, byte[] signatureBytes = null, string promoCodeId = null, string shiftKey = null)
        {
            MobilePaymentDetails paymentDetails = GetPaymentDetails(swipeData, manualEntryCardData, type, checkNumber, signatureBytes);
            return Mapper.Map<Checkout>(Endpoint.Checkout(paymentDetails, correlationId, cartId, location, promoCodeId, shiftKey));
        }

        /// <summary>
        /// EMV data is turned into payment details by the AutoMapper profile rather than by
        /// GetPaymentDetails.
        /// </summary>
        public Checkout Checkout(EmvData emvData, PaymentMethodType type, string cartId, string correlationId = null, string location = null,
            string promoCodeId = null, string shiftKey = null)
        {
            MobilePaymentDetails paymentDetails  = Mapper.Map<MobilePaymentDetails>(emvData);
            return Mapper.Map<Checkout>(Endpoint.Checkout(paymentDetails, correlationId, cartId, location, promoCodeId, shiftKey));

        }

        public Checkout Checkout(Order item, EmvData emvData, PaymentMethodType type, string cartId = null, string correlationId = null, 
            string location = null, string promoCodeId = null, string shiftKey = null)
        {
            // With a cart id, the order is ignored and the cart checkout is used. Otherwise item
            // must be non-null, because item.InvoiceItems is read directly.
            if (!string.IsNullOrEmpty(cartId))
            {
                MobilePaymentDetails cartPaymentDetails = Mapper.Map<MobilePaymentDetails>(emvData);
                return Mapper.Map<Checkout>(Endpoint.Checkout(cartPaymentDetails, correlationId, cartId, location, promoCodeId, shiftKey));
            }

            // Sums invoice totals per InvoiceKey using current-culture parsing, and counts text
            // that fails to parse as zero. For example, items ("A","10.50"), ("A","2") and
            // ("B","x") give A=12.50 and B=0. A null InvoiceItems leaves the dictionary null, and
            // a null key makes ToDictionary throw.
            var fundingInvoiceDetails  = item.InvoiceItems?.GroupBy(x => x.InvoiceKey)
                 .Select(g => new { Key = g.Key, Total = g.Sum(s => decimal.TryParse(s.Total, out decimal Total) ? Total : decimal.Zero) })
                 .ToDictionary(x => x.Key, x => x.Total);
            
            // Unlike the invoice and meal data, a null StoreItems becomes an empty sequence. A
            // form field whose Id contains "date" (case-sensitive) and has a non-empty value goes
            // through DateTime.Parse, which throws on bad text, and is rewritten as MM/dd/yyyy.
            // Duplicate Ids make ToDictionary throw. The projection is lazy, so these errors
            // surface only when the items are enumerated.
            var storeFundingDetails = item.StoreItems?.Select(x => new MobileStoreItem
            {
                ProductKey = x.ProductRef,
                Quantity = x.Quantity,
                UnitPrice = x.UnitPrice,
                StockOptionID = x.StockOptionID,
                StudentKey = x.StudentKey,
                FormFields = x.WebFormValues?.Any() == true
                    ? x.WebFormValues?.ToDictionary(s => s.Id, s => s.Id.Contains("date") && !String.IsNullOrEmpty(s.Value) ? DateTime.Parse(s.Value).ToString("MM/dd/yyyy") : s.Value)
                    : null
            }) ?? Enumerable.Empty<MobileStoreItem>();

            // Meal funding is summed per StudentKey the same way as invoices, with an unparseable
            // FundingAmount counted as zero.
            var fundingMealDetails = item.MealPaymentItems?.GroupBy(x => x.StudentKey)
                .Select(x => new { Key = x.Key, Total = x.Sum(s => decimal.TryParse(s.FundingAmount, out decimal FundingAmount) ? FundingAmount : decimal.Zero) })
                .ToDictionary(x => x.Key, x => x.Total);

            MobilePaymentDetails paymentDetails = Mapper.Map<MobilePaymentDetails>(emvData);

            // Here cartId is always null or empty, because a non-empty one returned earlier.
            return Mapper.Map<Checkout>(Endpoint.Checkout(fundingInvoiceDetails, storeFundingDetails, fundingMealDetails, paymentDetails, location, promoCodeId, shiftKey, cartId));
        }

        /// <summary>
        /// The signature bytes reach the payment details only when the card was swiped with track
        /// data.
        /// </summary>
        public Checkout Checkout(ITicketList<TicketListItem> ticketList, SwipeData swipeData, PaymentMethodType type, ManualEntryCardData manualEntryCardData = null, 
            string checkNumber = null, string correlationId = null, string location = null, byte[] signatureBytes = null, string promoCodeId = null, string shiftKey = null)
        {
            MobilePaymentDetails paymentDetails = GetPaymentDetails(swipeData, manualEntryCardData, type, checkNumber, signatureBytes);
            return Mapper.Map<Checkout>(Endpoint.Checkout(ticketList, paymentDetails, correlationId, location, promoCodeId, shiftKey));
        }

        /// <summary>
        /// Funding comes from the transaction, and the cart id argument is null. No signature is
        /// passed, so SignatureImage stays null.
        /// </summary>
        public Checkout Checkout(Transaction transaction, SwipeData swipeData, PaymentMethodType type, ManualEntryCardData manualEntryCardData = null, 
            string checkNumber = null, string location = null, string promoCodeId = null, string shiftKey = null)
        {
            var fundingDetails = FundingDetailsHelpers.GetFundingDetails(transaction);
            MobilePaymentDetails paymentDetails = GetPaymentDetails(swipeData, manualEntryCardData, type, checkNumber);
            return Mapper.Map<Checkout>(Endpoint.Checkout(fundingDetails.phoneFundingDetails, fundingDetails.storeFundingDetails, fundingDetails.mealFundingDetails, paymentDetails, location, promoCodeId, shiftKey, null));
        }

        public Checkout Checkout(ITicketList<TicketListItem> ticketList, EmvData emvData, PaymentMethodType type, string correlationId = null,
            string location = null, string promoCodeId = null, string shiftKey = null)
        {
            MobilePaymentDetails paymentDetails = Mapper.Map<MobilePaymentDetails>(emvData);
            return Mapper.Map<Checkout>(Endpoint.Checkout(ticketList, paymentDetails, correlationId, location, promoCodeId, shiftKey));
        }

        /// <summary>
        /// Builds payment details the same way as checkout but calls Endpoint.CheckoutPreview
        /// instead, and no signature is passed.
        /// </summary>
        public CheckoutPreview CheckoutPreview(ITicketList<TicketListItem> ticketList, SwipeData swipeData, PaymentMethodType type, ManualEntryCardData manualEntryCardData = null, string checkNumber = null, 
            string cartId = null, string promoCodeId = null)
        {
            MobilePaymentDetails paymentDetails = GetPaymentDetails(swipeData, manualEntryCardData, type, checkNumber);
            return Mapper.Map<CheckoutPreview>(Endpoint.CheckoutPreview(ticketList, paymentDetails, cartId, promoCodeId));
        }

        /// <summary>
        /// Checks a promo code by running a preview with a fixed cash payment, so no card data is
        /// needed, and the cart id is null.
        /// </summary>
        public CheckoutPreview PromoCodeValidation(ITicketList<TicketListItem> ticketList, string promoCodeId = null)
        {
            MobilePaymentDetails paymentDetails = new MobilePaymentDetails
            {
                PaymentMethodType = MobilePaymentMethodType.Cash,
            };
            return Mapper.Map<CheckoutPreview>(Endpoint.CheckoutPreview(ticketList, paymentDetails, null, promoCodeId));
        }

        /// <summary>
        /// An EmvSwipeData argument matches the PAX case of GetPaymentDetails, so the details are
        /// marked as processed externally.
        /// </summary>
        public CheckoutPreview CheckoutPreview(ITicketList<TicketListItem> ticketList, CALNOREN.Card.Reader.Devices.PAX.EmvSwipeData swipeData, PaymentMethodType type, ManualEntryCardData manualEntryCardData = null,
            string checkNumber = null, string cartId = null, string promoCodeId = null)
        {
            MobilePaymentDetails paymentDetails = GetPaymentDetails(swipeData, manualEntryCardData, type, checkNumber);
            return Mapper.Map<CheckoutPreview>(Endpoint.CheckoutPreview(ticketList, paymentDetails, cartId, promoCodeId));
        }

        /// <summary>
        /// Turns reader or form input into endpoint payment details. The checks run in this order:
        /// PAX EMV data, Quest EMV data, swipe track data, manual entry, then cash or check chosen
        /// by type. A null swipeData skips the type patterns and falls to the default branch. A
        /// card type with no tracks and no manual data yields null.
        /// </summary>
        MobilePaymentDetails GetPaymentDetails(SwipeData swipeData, ManualEntryCardData manualEntryCardData, PaymentMethodType type, string checkNumber, byte[] signatureBytes = null)
        {
            MobilePaymentDetails paymentDetails;
            switch (swipeData)
            {
                // PAX data arrives with an auth code and gateway transaction id, and both are
                // passed on with IsProcessedExternally set.
                case CALNOREN.Card.Reader.Devices.PAX.EmvSwipeData emvSwipeData:
                    paymentDetails = new MobilePaymentDetails
                    {
                        AccountNumberLastFour = emvSwipeData.PanLastFour,
                        PaymentMethodType = ConvertPaymentMethodType(emvSwipeData.CardType),
                        ExternalAuthCode = emvSwipeData.AuthCode,
                        GatewayTxnId = emvSwipeData.GatewayTxnId,
                        IsProcessedExternally = true
                    };
                    break;
                // ExternalAuthCode and GatewayTxnId both take the Quest GatewayTxnId value.
                case CALNOREN.Card.Reader.Devices.Quest.EmvSwipeData questEmvSwipeData:
                    paymentDetails = new MobilePaymentDetails
                    {
                        AccountNumberLastFour = questEmvSwipeData.PanLastFour,
                        PaymentMethodType = ConvertPaymentMethodType(questEmvSwipeData.CardType),
                        ExternalAuthCode = questEmvSwipeData.GatewayTxnId,
                        GatewayTxnId = questEmvSwipeData.GatewayTxnId,
                        IsProcessedExternally = true
                    };
                    break;
                default:
                    // Encrypted track data is forwarded with its KSN and data version. This is the
                    // only branch that attaches the signature image.
                    if (!string.IsNullOrEmpty(swipeData?.EncodedTracks))
                        paymentDetails = new MobilePaymentDetails
                        {
                            AccountNumberLastFour = swipeData.PanLastFour,
                            PaymentMethodType = ConvertPaymentMethodType(swipeData.CardType),
                            TrackData = swipeData.EncodedTracks,
                            EncryptedDataVersion = swipeData.EncryptedDataVersion,
                            KeySerialNumber = swipeData.Ksn,
                            SignatureImage = signatureBytes,
                            SignatureImageFormat = SignatureImageFormat.Default,
                            EmvChipCondition = swipeData.EmvChipCondition
                        };
                    else if (manualEntryCardData != null)
                    {
                        // The manual entry's payment type text is parsed into CardType
                        // case-sensitively, and numeric text also parses. On failure it falls back
                        // to Unknown, which maps to MobilePaymentMethodType.Unknown.
                        if(!Enum.TryParse(manualEntryCardData.PaymentMethodType, out CardType cardType))
                            cardType = CardType.Unknown;
                        // CardNumber needs at least four characters, or Substring throws.
                        // ExpirationDate must contain '/': the text before it becomes the month
                        // and the text after it the year, so "11/29" gives 11 and 29. Without '/',
                        // IndexOf returns -1 and Substring(0, -1) throws.
                        paymentDetails = new MobilePaymentDetails
                        {
                            AccountNumber = manualEntryCardData.CardNumber,
                            PaymentMethodType = ConvertPaymentMethodType(cardType),
                            AccountNumberLastFour = manualEntryCardData.CardNumber.Substring(manualEntryCardData.CardNumber.Length - 4, 4),
                            ExpirationMonth = int.Parse(manualEntryCardData.ExpirationDate.Substring(0, manualEntryCardData.ExpirationDate.IndexOf('/'))),
                            ExpirationYear = int.Parse(manualEntryCardData.ExpirationDate.Substring(manualEntryCardData.ExpirationDate.IndexOf('/') + 1)),
                            VerificationCode = manualEntryCardData.SecurityCode,
                            Zip = manualEntryCardData.PostalCode
                        };
                    }
                    else
                    {
                        // With no card data, only Cash and Check produce details, and Check also
                        // carries checkNumber. Any other type returns null.
                        paymentDetails = type switch
                        {
                            PaymentMethodType.Cash => new MobilePaymentDetails { PaymentMethodType = MobilePaymentMethodType.Cash },
                            PaymentMethodType.Check => new MobilePaymentDetails { PaymentMethodType = MobilePaymentMethodType.Check, CheckNumber = checkNumber },
                            _ => null
                        };
                    }
                    break;
            }
            return paymentDetails;
        }

        public void SendEmailPhoneReceipt(string emailAddress, string phoneNumber, string orderKey, string receipt = null)
        {
            Endpoint.SendEmailPhoneReceipt(emailAddress, phoneNumber, orderKey, receipt);
        }
        /// <summary>
        /// Pairs hex digits into bytes, so "0aff" gives 0x0A and 0xFF. An odd length makes the last
        /// Substring throw.
        /// </summary>
        byte[] StringToByteArray(String hex)
        {
            return Enumerable.Range(0, hex.Length)
                .Where(x => x % 2 == 0)
                .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                .ToArray();
        }

        /// <summary>
        /// Only the four named brands map across. Every other CardType, including Unknown, becomes
        /// MobilePaymentMethodType.Unknown.
        /// </summary>
        MobilePaymentMethodType ConvertPaymentMethodType(CardType type)
        {
            switch (type)
            {
                case CardType.Visa:
                    return MobilePaymentMethodType.Visa;
                case CardType.MasterCard:
                    return MobilePaymentMethodType.MasterCard;
                case CardType.Discover:
                    return MobilePaymentMethodType.Discover;
                case CardType.Amex:
                    return MobilePaymentMethodType.Amex;
                default:
                    return MobilePaymentMethodType.Unknown;
            }
        }
    }
}
