/*
 * Registers AutoMapper conversions between the mobile service models, the app's core models, the
 * data-service DTOs and the card-reader swipe and EMV types. The constructor declares every map,
 * and most rely on same-name member matching. A few maps rename members, convert values or copy
 * item lists in an AfterMap step. Two delegate fields hold the value conversions that the map
 * expressions call. They are instance field initializers, so they are assigned before the
 * constructor body builds the maps.
 */
using System;
using AutoMapper;
using CALNOREN.Card.Reader.Core.Enums;
using CALNOREN.Card.Reader.Core.Models;

namespace SELROZO.Anywhere.Common.Mappers
{
    using Dto = SELROZO.Anywhere.DataService.Models;
    using Models = SELROZO.Anywhere.Models;
    using Service = SELROZO.Anywhere.Service.Common.Models;

    public class MainProfile : Profile
    {
        /// <summary>
        /// Every map is registered when the profile is constructed. Members without a ForMember
        /// rule are matched by name. Maps that do not pass MemberList.None are checked by
        /// configuration validation for unmapped destination members.
        /// </summary>
        public MainProfile()
        {
            #region Service to Core Mappings
            // Each plain CreateMap here relies only on matching member names between the
            // Mobile-prefixed service type and its core counterpart.
            CreateMap<Service.MobileLogin, Models.Login>();
            CreateMap<Service.MobileInvoiceSchedule, Models.InvoiceSchedule>();
            CreateMap<Service.MobileMultiLineInvoice, Models.MultiLineInvoice>();
            CreateMap<Service.MobileSchool, Models.School>();
            CreateMap<Service.MobileStudent, Models.Student>();
            CreateMap<Service.MobileInvoice, Models.Invoice>();
            CreateMap<Service.MobilePaymentMethod, Models.PaymentMethod>();
            CreateMap<Service.MobileDistrict, Models.District>();
            CreateMap<Service.MobileIdentityProvider, Models.IdentityProvider>();
            CreateMap<Service.MobileReceiptContactInfo, Models.ReceiptContactInfo>();
            // MemberList.None turns off unmapped-member validation for this map. The only rename
            // is TrackData into EncodedTracks, and any other SwipeData members are filled only if
            // their names match.
            CreateMap<Service.MobilePaymentDetails, SwipeData>(MemberList.None)
                .ForMember(s => s.EncodedTracks, opt => opt.MapFrom(src => src.TrackData));
            // Reverse direction from card-reader EMV data into a service payment request.
            // EncryptedTrackData, ExpiryMonth, ExpiryYear and Ksn are renamed, and CardType goes
            // through convertPaymentMethodType; for example, CardType.Visa becomes
            // MobilePaymentMethodType.VISA.
            CreateMap<EmvData, Service.MobilePaymentDetails>(MemberList.None)
                .ForMember(s => s.TrackData, opt => opt.MapFrom(src => src.EncryptedTrackData))
                .ForMember(s => s.ExpirationMonth, opt => opt.MapFrom(src => src.ExpiryMonth))
                .ForMember(s => s.ExpirationYear, opt => opt.MapFrom(src => src.ExpiryYear))
                .ForMember(s => s.KeySerialNumber, opt => opt.MapFrom(src => src.Ksn))
                .ForMember(s => s.PaymentMethodType, opt => opt.MapFrom(src => convertPaymentMethodType(src.CardType)));
            CreateMap<Service.MobileFundingConfirmationItem, Models.FundingConfirmationItem>();
            CreateMap<Service.MobileMealPaymentModel, Models.MealPaymentModel>();
            CreateMap<Models.Invoice, Models.InvoiceModel>();
            CreateMap<Service.MobilePasswordResetValidationCodeResult, Models.PasswordResetValidationCodeResult>()
                .ForMember(s => s.PinStatus, opt => opt.MapFrom(src => src.PinStatus))
                .ForMember(s => s.UserLoginID, opt => opt.MapFrom(src => src.UserLoginID));
            CreateMap<Service.MobilePasswordResetKey, Models.PasswordResetKey>()
                .ForMember(s => s.ResetKey, opt => opt.MapFrom(src => src.ResetKey))
                .ForMember(s => s.Status, opt => opt.MapFrom(src => src.Status));
            CreateMap<Dto.TransactionItem, Models.TransactionItem>();
            CreateMap<Dto.Transaction, Models.Transaction>();
            // Shifts travel from the data-service DTO to the service model here, and then to the
            // core model through the next map. The map after that carries them back from core to
            // service.
            CreateMap<Dto.MobileShift, Service.MobileShift>();
            CreateMap<Service.MobileShift, Models.Shift>();
            CreateMap<Models.Shift, Service.MobileShift>();
            CreateMap<Service.MobileUserDetails, Models.UserDetails>();
            // The TransactionItems collection is converted element by element using the
            // core-to-DTO TransactionItem map registered just below.
            CreateMap<Models.Transaction, Dto.Transaction>()
                .ForMember(s => s.TransactionItems, opt => opt.MapFrom(src => src.TransactionItems));
            CreateMap<Models.TransactionItem, Dto.TransactionItem>();
            // Each key is read through a cast to the ticket subtype that carries it. For
            // StudentKey, a MealPaymentTicketListItem supplies its own Student; any other item is
            // cast to ProductTicketListItem and its Student is used.
            CreateMap<Models.TicketListItem, Dto.TransactionItem>()
                .ForMember(s => s.InvoiceKey, opt => opt.MapFrom(src => (src as Models.InvoiceTicketListItem).Invoice.InvoiceKey))
                .ForMember(s => s.StudentKey, opt => opt.MapFrom(src => src is Models.MealPaymentTicketListItem ? (src as Models.MealPaymentTicketListItem).Student.StudentKey : (src as Models.ProductTicketListItem).Student.StudentKey))
                .ForMember(s => s.ProductKey, opt => opt.MapFrom(src => (src as Models.ProductTicketListItem).Product.ProductKey))
                .ForMember(s => s.StockOptionID, opt => opt.MapFrom(src => (src as Models.ProductTicketListItem).StockOption.StockOptionID));
            #region Payment Request Mappings
            // Both PaymentMethod and CheckNumber take their value from BillingAcctCode.
            // TransactionResult arrives as a string and is turned into FundingResult by
            // getFundingResult.
            CreateMap<Service.MobilePayment, Models.Transaction>()
                .ForMember(s => s.Id, opt => opt.MapFrom(src => src.PaymentId))
                .ForMember(s => s.PaymentMethod, opt => opt.MapFrom(src => src.BillingAcctCode))
                .ForMember(s => s.OrderKey, opt => opt.MapFrom(src => src.OrderId))
                .ForMember(s => s.SubTotal, opt => opt.MapFrom(src => src.Amount))
                .ForMember(s => s.Tax, opt => opt.MapFrom(src => src.SalesTax))
                .ForMember(s => s.Date, opt => opt.MapFrom(src => src.Date))
                .ForMember(s => s.AccountNumber, opt => opt.MapFrom(src => src.BillingAcctDesc))
                .ForMember(s => s.CheckNumber, opt => opt.MapFrom(src => src.BillingAcctCode))
                .ForMember(s => s.TransactionResult, opt => opt.MapFrom(src => getFundingResult(src.TransactionResult)))
                .AfterMap((src, dest) =>
                {
                    // Runs after the member rules. It appends one core item per payment item, with
                    // UnitPrice renamed to Price.
                    foreach (var paymentItem in src?.PaymentItems)
                    {
                        // The null-conditional operators mean that if the destination or its
                        // TransactionItems list is null, the item is not added and no exception is
                        // thrown.
                        dest?.TransactionItems?.Add(new Models.TransactionItem
                        {
                            ItemRef = paymentItem.ItemRef,
                            Name = paymentItem.Name,
                            Id = paymentItem.Id,
                            Price = paymentItem.UnitPrice,
                            Quantity = paymentItem.Quantity,
                            StudentName = paymentItem.StudentName,
                            StudentNumber = paymentItem.StudentNumber,
                            TransactionResult = paymentItem.TransactionResult,
                            IsTransactionItemSelected = paymentItem.IsTransactionItemSelected,
                            CanBeRefunded = paymentItem.CanBeRefunded
                        });
                    }
                });
            // Date.Date keeps only the calendar date, so a transaction at 14:30 on some day is
            // sent with a time of midnight.
            CreateMap<Models.Transaction, Service.MobilePayment>()
                .ForMember(s => s.PaymentId, opt => opt.MapFrom(src => src.Id))
                .ForMember(s => s.BillingAcctCode, opt => opt.MapFrom(src => src.PaymentMethod))
                .ForMember(s => s.OrderId, opt => opt.MapFrom(src => src.OrderKey))
                .ForMember(s => s.Amount, opt => opt.MapFrom(src => src.SubTotal))
                .ForMember(s => s.SalesTax, opt => opt.MapFrom(src => src.Tax))
                .ForMember(s => s.Date, opt => opt.MapFrom(src => src.Date.Date))
                .ForMember(s => s.BillingAcctDesc, opt => opt.MapFrom(src => src.AccountNumber))
                .ForMember(s => s.BillingAcctCode, opt => opt.MapFrom(src => src.CheckNumber))
                .ForMember(s => s.TransactionResult, opt => opt.MapFrom(src => src.TransactionResult))
                .AfterMap((src, dest) =>
                {
                    // Mirrors the earlier AfterMap. Each core transaction item becomes a
                    // MobilePaymentItem, with Price written back as UnitPrice.
                    foreach (var transactionItem in src?.TransactionItems)
                    {
                        // As before, nothing is added when the destination or its PaymentItems
                        // list is null.
                        dest?.PaymentItems?.Add(new Service.MobilePaymentItem
                        {
                            ItemRef = transactionItem.ItemRef,
                            Name = transactionItem.Name,
                            Id = transactionItem.Id,
                            UnitPrice = transactionItem.Price,
                            Quantity = transactionItem.Quantity,
                            StudentName = transactionItem.StudentName,
                            StudentNumber = transactionItem.StudentNumber,
                            TransactionResult = transactionItem.TransactionResult,
                            IsTransactionItemSelected = transactionItem.IsTransactionItemSelected,
                            CanBeRefunded = transactionItem.CanBeRefunded
                        });
                    }
                });
            #endregion
            // Payments is mapped as a collection, so each element uses whatever map is registered
            // for its element types.
            CreateMap<Service.MobileRefundOrderResult, Models.RefundOrderResult>()
                .ForMember(s =>s.Payments, opt => opt.MapFrom(src => src.Payments))
                .ForMember(s => s.Message, opt => opt.MapFrom(src => src.Message))
                .ForMember(s => s.Result, opt => opt.MapFrom(src => src.Result))
                .ForMember(s => s.Type, opt => opt.MapFrom(src => src.Type));
            // The service member FeatureFlag is renamed to Flag; other members match by name.
            CreateMap<Service.MobileFeatureFlag, Models.FeatureFlag>()
                .ForMember(x => x.Flag, opt => opt.MapFrom(src => src.FeatureFlag));
            #endregion
            CreateMap<Service.MobileShiftUser, Models.ShiftUser>();
            CreateMap<Service.MobileAddShiftUserResult, Models.AddShiftUserResult>();
            CreateMap<Service.MobileEODSalesSummary, Models.EODSalesSummary>();
            CreateMap<Service.MobileEODAmountCount, Models.EODAmountCount>();
            CreateMap<Service.MobileCheckDetails, Models.CheckDetails>();
            // The source type here comes from the core Models namespace, not from the service
            // namespace.
            CreateMap<Models.MobileCreditCardDetails, Models.CreditCardDetails>();
            CreateMap<Service.MobileEODSummary, Models.EODSummary>();
            CreateMap<Service.MobileShiftStartEndResult, Models.ShiftStartEndResult>();
            CreateMap<Service.MobileShiftCurrencies, Models.ShiftCurrencies>();
            // ShiftCurrencies is registered in both directions so shift totals can go out to the
            // service and come back.
            CreateMap<Models.ShiftCurrencies, Service.MobileShiftCurrencies>();
        }

        /// <summary>
        /// A null string yields FundingResult.Unknown. Any other string goes to Enum.Parse, which
        /// is case-sensitive and throws ArgumentException for a name that is not in the enum. A
        /// numeric string is accepted as the underlying value.
        /// </summary>
        Func<string, Models.FundingResult> getFundingResult = (s) => s != null ? (Models.FundingResult)Enum.Parse(typeof(Models.FundingResult), s) : Models.FundingResult.Unknown;
        /// <summary>
        /// Maps the card reader's card type onto the service payment method type used by the EMV
        /// map.
        /// </summary>
        Func<CardType, Service.MobilePaymentMethodType> convertPaymentMethodType = (type) =>
        {
            switch (type)
            {
                case CardType.Visa:
                    return Service.MobilePaymentMethodType.VISA;
                case CardType.MasterCard:
                    return Service.MobilePaymentMethodType.MASTERCARD;
                case CardType.Discover:
                    return Service.MobilePaymentMethodType.DISCOVER;
                case CardType.AmericanExpress:
                    return Service.MobilePaymentMethodType.AMEX;
                // Swipe, and any CardType without its own case, falls through to SWIPE.
                case CardType.Swipe:
                default:
                    return Service.MobilePaymentMethodType.SWIPE;
            }
        };
    }
}
