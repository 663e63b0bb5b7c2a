/*
 * Builds an AutoMapper mapper from MainProfile and checks that EmvData maps to
 * MobilePaymentDetails: the card type picks the payment method, and the encrypted track data and
 * KSN carry over unchanged.
 */
using AutoMapper;
using CALNOREN.Card.Reader.Core.Enums;
using CALNOREN.Card.Reader.Core.Models;
using SELROZO.Anywhere.Common.Mappers;
using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Tests.Common;

// The card read by an EMV reader becomes the payment details sent with a checkout.
public class MainProfileTests
{
    /// <summary>
    /// The mapper is built once, from MainProfile alone, so every map these tests use must be in
    /// that profile.
    /// </summary>
    private static readonly IMapper Mapper = new MapperConfiguration(cfg => cfg.AddProfile<MainProfile>()).CreateMapper();

    [Theory]
    [InlineData(CardType.Visa, MobilePaymentMethodType.VISA)]
    [InlineData(CardType.Unknown, MobilePaymentMethodType.SWIPE)]
    public void Emv_data_maps_to_payment_details_with_the_card_type_as_payment_method(CardType cardType, MobilePaymentMethodType expected)
    {
        var details = Mapper.Map<MobilePaymentDetails>(new EmvData { CardType = cardType, EncryptedTrackData = "TRACK", Ksn = "KSN" });

        Assert.Equal(expected, details.PaymentMethodType);
        Assert.Equal("TRACK", details.TrackData);
        Assert.Equal("KSN", details.KeySerialNumber);
    }
}
