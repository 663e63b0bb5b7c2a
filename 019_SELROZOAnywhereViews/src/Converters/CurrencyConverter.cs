/*
 * Formats amounts as currency text and parses that text back, using the current culture instead of
 * the culture argument.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Converters
{
    /// <summary>
    /// Shows an amount as currency ("C" format of the current culture).
    /// </summary>
    public class CurrencyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Values that aren't formattable fall back to ToString, and null stays null. For
            // example, 12.5m gives "$12.50" under en-US.
            return value is IFormattable amount ? amount.ToString("C", CultureInfo.CurrentCulture) : value?.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Text that fails to parse, including null, becomes 0m.
            return decimal.TryParse(value as string, NumberStyles.Currency, CultureInfo.CurrentCulture, out var amount) ? amount : 0m;
        }
    }
}
