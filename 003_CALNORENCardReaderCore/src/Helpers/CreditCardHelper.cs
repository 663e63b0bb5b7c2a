/*
 * Classifies card numbers into CardType values and converts between hex, base64 and byte forms.
 * GetCardType first tests digit patterns against the number with every 'F' turned into '5'. It
 * then falls back to a switch on the first character, second digit and length of the unaltered
 * number. The conversion helpers are independent of it and of each other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using CALNOREN.Card.Reader.Core.Enums;

namespace CALNOREN.Card.Reader.Core.Helpers
{
    public static class CreditCardHelper
    {

        /// <summary>
        /// Get card type
        /// </summary>
        /// <param name="maskedPan"></param>
        /// <returns></returns>
        public static CardType GetCardType(string maskedPan)
        {
            if (string.IsNullOrEmpty(maskedPan))
                return CardType.NotSupported;

            // An exact, case-sensitive match on this literal word returns Visa before any digit
            // check.
            if (maskedPan.Equals("VISA"))
                return CardType.Visa;

            // Turning 'F' into '5' lets masked digits fit the digit-only patterns, e.g.
            // "4111FFFFFFFF1111" becomes "4111555555551111" and matches Visa.
            string replaced = maskedPan.Replace("F", "5");

            // Tried in list order, first match wins: Visa takes 13, 16 or 19 digits, MasterCard
            // 51-55 or 2221-2720 with 16. No pattern yields AmericanExpress.
            var cardTypeRegexes = new List<(CardType, Regex)>
            {
                    (CardType.Visa, new Regex(@"^4[0-9]{12}(?:[0-9]{3}){0,2}$")),
                    (CardType.Discover, new Regex(@"^6(?:011|5[0-9]{2})[0-9]{12,15}$")),
                    (CardType.Discover, new Regex(@"^3(?:0[0-5]|[68][0-9])[0-9]{11}$")),
                    (CardType.MasterCard, new Regex(@"^(?:5[1-5][0-9]{2}|222[1-9]|22[3-9][0-9]|2[3-6][0-9]{2}|27[01][0-9]|2720)[0-9]{12}$")),
            };

            foreach (var item in cardTypeRegexes)
            {
                if (item.Item2.IsMatch(replaced))
                    return item.Item1;
            }

            // The fallback reads the unreplaced maskedPan; n2 is its second character as a digit,
            // or -1 when the string is one character long or that character is not a digit.
            CardType rv = CardType.NotSupported;

            // Prefixes
            if (maskedPan.Length < 2 || !int.TryParse(maskedPan.Substring(1, 1), out int n2))
                n2 = -1;

            // The empty check above keeps this Substring from throwing; a first character outside
            // 2-6 leaves NotSupported.
            switch (maskedPan.Substring(0, 1))
            {
                case "4":
                    switch (maskedPan.Length)
                    {
                        case 13:
                        case 16:
                            rv = CardType.Visa;
                            break;
                    }
                    break;

                // MasterCard
                case "2":
                    if (maskedPan.Length == 16)
                    {
                        // Only the first four characters are parsed, e.g. "2345" is inside
                        // 2221-2720, so MasterCard.
                        if (int.TryParse(maskedPan.Substring(0, 4), out int prefix) && prefix >= 2221 && prefix <= 2720)
                        {
                            rv = CardType.MasterCard;
                        }
                    }
                    break;

                case "5":
                    if (maskedPan.Length == 16 && n2 >= 1 && n2 <= 5)
                    {
                        rv = CardType.MasterCard;
                    }
                    break;

                // Amex
                case "3":
                    switch (maskedPan.Length)
                    {
                        case 15:
                            // Length 15 with second digit 4 or 7, e.g. "37" plus 13 digits, is the
                            // only path to AmericanExpress.
                            rv = n2 switch
                            {
                                4 or 7 => CardType.AmericanExpress,
                                _ => rv,
                            };
                            break;

                        // Discover (Diners Club)
                        case 16:
                            rv = n2 switch
                            {
                                5 => CardType.Discover,
                                _ => rv,
                            };
                            break;
                    }
                    break;

                // Discover
                case "6":
                    bool match = maskedPan.Length == 16 && n2 switch
                    {
                        0 or 2 or 5 => true,
                        _ => false,
                    };
                    if (match) rv = CardType.Discover;
                    break;
            }
            return rv;
        }

        /// <summary>
        /// Gets the hex sting from base64 encoded string.
        /// </summary>
        /// <param name="base64Encodedstring">The base64 encodedstring.</param>
        /// <returns>System.String.</returns>
        public static string GetHexStringFromBase64EncodedString(this string base64Encodedstring)
        {
            if (string.IsNullOrEmpty(base64Encodedstring))
            {
                return base64Encodedstring;
            }
            else
            {
                // For "AQI", padding gives "AQI=", decoding gives bytes 01 and 02, BitConverter
                // gives "01-02" and removing dashes gives "0102".
                return BitConverter.ToString(Convert.FromBase64String(FixBase64StringForPaddingChars(base64Encodedstring))).Replace("-", string.Empty);
            }
        }

        /// <summary>
        /// Fixes the base64 string for padding chars.
        /// </summary>
        /// <param name="base64Encoding">The base64 encoding.</param>
        /// <returns>System.String.</returns>
        private static string FixBase64StringForPaddingChars(string base64Encoding)
        {
            // Pads to the next multiple of four, e.g. length 6 gets two '='; a length already
            // divisible by four is unchanged.
            int mod4 = base64Encoding.Length % 4;
            if (mod4 > 0)
            {
                base64Encoding = base64Encoding.PadRight(base64Encoding.Length + 4 - mod4, '=');
            }

            return base64Encoding;
        }

        /// <summary>
        /// Each even index starts a base-16 byte, so "0A1B" gives 0x0A, 0x1B; an odd length makes
        /// the last Substring throw.
        /// </summary>
        public static byte[] ToByteArray(this string hex)
        {
            return 
                Enumerable.Range(0, hex.Length)
                    .Where(x => x % 2 == 0)
                    .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                    .ToArray();
        }

        public static string ToHexString(string str)
        {
            System.Text.StringBuilder sb = new();

            // Encoding.Unicode is UTF-16 little-endian, two bytes per character, so "A" becomes
            // "4100".
            foreach (byte b in System.Text.Encoding.Unicode.GetBytes(str))
            {
                sb.Append(b.ToString("X2"));
            }

            return sb.ToString();
        }
    }
}
