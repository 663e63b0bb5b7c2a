/*
 * AutoMapper profile that turns the service layer's mobile checkout models into the app's checkout
 * models. Most pairs map by matching member names; the preview and store-item maps send their
 * string price fields through ParseDecimal so they become decimals.
 */
using System.Globalization;
using AutoMapper;
using SELROZO.Anywhere.Models;

namespace SELROZO.Anywhere.Common.Mappers
{
    public class CheckoutProfile : Profile
    {
        public CheckoutProfile()
        {
            CreateMap<Service.Common.Models.MobileCheckoutPreview, CheckoutPreview>()
                .ForMember(x => x.ProgramFee, opt => opt.MapFrom(src => ParseDecimal(src.ProgramFee)))
                .ForMember(x => x.SubTotal, opt => opt.MapFrom(src => ParseDecimal(src.SubTotal)))
                .ForMember(x => x.SalesTax, opt => opt.MapFrom(src => ParseDecimal(src.SalesTax)))
                .ForMember(x => x.PromoCodeAmount, opt => opt.MapFrom(src => ParseDecimal(src.PromoCodeAmount)))
                .ForMember(x => x.SubTotalBeforePromoCodes, opt => opt.MapFrom(src => ParseDecimal(src.SubTotalBeforePromoCodes)));
            CreateMap<Service.Common.Models.MobileOrder, Order>();
            CreateMap<Service.Common.Models.MobileOrderStoreItem, StoreItem>()
                .ForMember(x => x.UnitPrice, opt => opt.MapFrom(src => ParseDecimal(src.UnitPrice)))
                .ForMember(x => x.UnitPriceBeforePromoCode, opt => opt.MapFrom(src => ParseDecimal(src.UnitPriceBeforePromoCode)));
            CreateMap<Service.Common.Models.MobileWebFormValues, WebFormValues>();
            CreateMap<Service.Common.Models.MobileInvoiceItem, InvoiceItem>();
            CreateMap<Service.Common.Models.MobileMealPaymentItem, MealPaymentItem>();
            CreateMap<Service.Common.Models.MobileCheckout, Checkout>();
            CreateMap<Service.Common.Models.MobilePromoCodeDetails, PromoCodeDetails>();
        }

        private static decimal ParseDecimal(string s)
        {
            // The invariant culture and NumberStyles.Number make "1,234.50" parse as 1234.50 on
            // any device locale. A sign and thousands separators are accepted, but a currency
            // symbol is not.
            if (decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal result))
            {
                return result;
            }
            // Null, empty or unparsable text becomes zero instead of failing the whole mapping, so
            // a bad price shows as 0.
            return decimal.Zero;
        }
    }
}
