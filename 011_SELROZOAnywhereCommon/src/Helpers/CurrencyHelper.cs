/*
 * Formats decimal, string, int and double values as currency in the current culture; every
 * overload ends in the decimal one.
 */
using System.Globalization;

namespace SELROZO.Anywhere.Common.Helpers
{
    public static class CurrencyHelper
    {
        public static string ToCurrency(this decimal value, bool stripTrailingZeros = false)
        {
            // A culture built anew from the current name is writable, so its NumberFormat can be
            // changed; pattern 1 shows negatives with a leading minus instead of parentheses.
            var container = new CultureInfo(CultureInfo.CurrentCulture.Name)
            {
                NumberFormat = { CurrencyNegativePattern = 1}
            };

            // C0 rounds to whole units, so 12.34 loses its cents too, not only trailing zeros.
            var format = stripTrailingZeros ? "{0:C0}" : "{0:C}";

            return string.Format(container, format, value); ;
        }

        public static string ToCurrency(this string value, bool stripTrailingZeros = false)
        {
            // An unparsable string leaves the value at 0, so it formats as zero currency.
            decimal.TryParse(value, out var toDecimal);
            return ToCurrency(toDecimal, stripTrailingZeros);
        }

        public static string ToCurrency(this int value, bool stripTrailingZeros = false)
        {
            return ToCurrency(value.ToString(), stripTrailingZeros);
        }

        public static string ToCurrency(this double value, bool stripTrailingZeros = false)
        {
            return ToCurrency(((decimal)value), stripTrailingZeros);
        }
    }
}
