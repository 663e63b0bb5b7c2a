/*
 * Formats phone digits as the user types, using the mask "(XXX) XXX-XXXX" or, when the configured
 * country is AU, a mobile or landline mask. Each mask becomes a map from position to literal
 * character, kept in the shared _positions field, and FormatPhone inserts those literals into the
 * cleaned digits. For AU the map is rebuilt on every call from the number's prefix; otherwise it
 * is built once in the static constructor.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using SELROZO.Anywhere.Common.Interfaces;
using TinyIoC;

namespace SELROZO.Anywhere.Common.Helpers
{
    public static class PhoneNumberHelper
    {
        private static IDictionary<int, char> _positions;
        private static string Mask => "(XXX) XXX-XXXX";
        private static string MaskAUMobile => "XXXX XXX XXX";
        private static string MaskAULandline => "XX XXXX XXXX";

        private static readonly Regex CleanRegex = new Regex(@"[^0-9]+");
        private static readonly Regex PhoneRegex = new Regex(@"^\(\d{3}\)\s\d{3}-\d{4}");
        private static readonly IApplicationSettings _appSettings;

        static PhoneNumberHelper()
        {
            // The country is read once here, so for a non-AU country _positions stays fixed for
            // the life of the process.
            _appSettings = TinyIoCContainer.Current.Resolve<IApplicationSettings>();

            if (_appSettings.Country != ApplicationCountry.AU)
            {
                SetPositions();
            }
        }

        public static string FormatPhone(string number)
        {
            if (string.IsNullOrEmpty(number))
            {
                return string.Empty;
            }

            // All non-digits are stripped first, so punctuation inserted by an earlier call is
            // removed before it is reinserted.
            number = CleanRegex.Replace(number, "");
            if (_appSettings.Country == ApplicationCountry.AU)
            {
                // If phone number is not valid return an empty string
                if (!number.StartsWith("0") || number.StartsWith("00") || number.StartsWith("01") || number.StartsWith("06") || number.StartsWith("09"))
                {
                    // An AU number must start with 0 but not with 00, 01, 06 or 09; anything else
                    // gives an empty string.
                    return string.Empty;
                }

                // Australian mask depending on mobile (04 and 05 only) or landline (diferent of 04 and 05).
                if (number.StartsWith("04") || number.StartsWith("05"))
                {
                    // For "0412345678" the map puts spaces at 4 and 8, giving "0412 345 678"; a
                    // landline such as "0298765432" gets them at 2 and 7, giving "02 9876 5432".
                    SetPositionsMobileAU();
                }
                else
                {
                    SetPositionsLandlineAU();
                }

                // Both AU masks hold ten digits, twelve characters less two spaces, so the mobile
                // mask's length serves for both. A longer input drops its last digit and returns
                // the bare digits without formatting.
                if (number.Length > MaskAUMobile.Length - _positions.Count)
                {
                    number = number.Remove(number.Length - 1);
                    return number;
                }
            }
            else
            {
                // The mask allows ten digits, fourteen characters less four literals; an eleventh
                // digit is dropped and the digits are returned unformatted.
                if (number.Length > Mask.Length - _positions.Count)
                {
                    number = number.Remove(number.Length - 1);
                    return number;
                }
            }

            // Literals go in by mask order, each only once the number reaches that position:
            // "5551234567" becomes "(5551234567", "(555)1234567", "(555) 1234567", then "(555)
            // 123-4567", while a partial "555" becomes "(555".
            foreach (var kvp in _positions)
            {
                if (number.Length >= kvp.Key + 1)
                {
                    var v = kvp.Value.ToString();
                    if (number.Substring(kvp.Key, 1) != v)
                    {
                        number = number.Insert(kvp.Key, v);
                    }
                }
            }

            return number;
        }

        public static string CleanPhone(string number)
        {
            return CleanRegex.Replace(number, "");
        }

        public static bool IsMatch(string number)
        {
            // Only the start is anchored, so a formatted number followed by more text still
            // matches.
            return PhoneRegex.IsMatch(number ?? string.Empty);
        }

        private static void SetPositions()
        {
            var dictionary = new Dictionary<int, char>();

            for (var i = 0; i < Mask.Length; i++)
            {
                // Each non-X character becomes an entry keyed by its index, giving 0 '(', 4 ')', 5
                // ' ' and 9 '-' for the first mask.
                if (Mask[i] != 'X')
                {
                    dictionary.Add(i, Mask[i]);
                }
            }

            _positions = dictionary;
        }

        private static void SetPositionsMobileAU()
        {
            var dictionary = new Dictionary<int, char>();

            for (var i = 0; i < MaskAUMobile.Length; i++)
            {
                if (MaskAUMobile[i] != 'X')
                {
                    dictionary.Add(i, MaskAUMobile[i]);
                }
            }

            _positions = dictionary;
        }

        private static void SetPositionsLandlineAU()
        {
            var dictionary = new Dictionary<int, char>();

            for (var i = 0; i < MaskAULandline.Length; i++)
            {
                if (MaskAULandline[i] != 'X')
                {
                    dictionary.Add(i, MaskAULandline[i]);
                }
            }

            _positions = dictionary;
        }
    }
}
