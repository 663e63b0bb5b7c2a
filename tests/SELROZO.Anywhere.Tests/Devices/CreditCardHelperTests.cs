/*
 * Checks that CreditCardHelper.GetCardType picks a card type from a number's prefix and length,
 * including masked numbers and a bare scheme name. Also checks the base64-to-hex and hex-to-bytes
 * extension helpers against Convert.FromBase64String.
 */
using CALNOREN.Card.Reader.Core.Enums;
using CALNOREN.Card.Reader.Core.Helpers;

namespace SELROZO.Anywhere.Tests.Devices;

public class CreditCardHelperTests
{
    /// <summary>
    /// The NotSupported cases are an empty string, a single digit, an unknown leading 9, and a Visa
    /// prefix with only 14 digits, so length is checked as well as prefix.
    /// </summary>
    [Theory]
    [InlineData("4111111111111111", CardType.Visa)]
    [InlineData("4111FFFFFFFF1111", CardType.Visa)]        // reader mask F is read as a digit
    [InlineData("4111********1111", CardType.Visa)]        // other masks fall back to the prefix and length
    [InlineData("4***********1111", CardType.Visa)]        // a masked second digit too
    [InlineData("5454********5454", CardType.MasterCard)]
    [InlineData("2221000000000009", CardType.MasterCard)]
    [InlineData("6011000990139424", CardType.Discover)]
    [InlineData("36227206271667", CardType.Discover)]      // Diners Club
    [InlineData("3530111333300000", CardType.Discover)]    // 35, 16 digits
    [InlineData("378282246310005", CardType.AmericanExpress)]
    [InlineData("VISA", CardType.Visa)]
    [InlineData("", CardType.NotSupported)]
    [InlineData("5", CardType.NotSupported)]
    [InlineData("9111111111111111", CardType.NotSupported)]
    [InlineData("41111111111111", CardType.NotSupported)]  // 14 digits
    public void Card_type_comes_from_the_number_prefix_and_length(string pan, CardType expected)
    {
        Assert.Equal(expected, CreditCardHelper.GetCardType(pan));
    }

    [Theory]
    [InlineData("AQID", "010203")]
    [InlineData("AQI", "0102")]                            // padding restored
    [InlineData("", "")]
    public void Base64_data_is_turned_into_hex_and_back_into_bytes(string base64, string hex)
    {
        Assert.Equal(hex, base64.GetHexStringFromBase64EncodedString());
        // The expected bytes come from padding to a multiple of 4. For "AQI", (3 + 3) / 4 * 4 = 4,
        // so one '=' is added, giving 01 02. "" stays empty and gives no bytes.
        Assert.Equal(Convert.FromBase64String(base64.PadRight((base64.Length + 3) / 4 * 4, '=')), hex.ToByteArray());
    }
}
