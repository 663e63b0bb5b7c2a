/*
 * Binding converter that uppercases a string with invariant culture rules. Any non-string value,
 * null included, throws ArgumentException instead of passing through.
 */
using System;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Core.Converters
{
    public class ToUpperCaseConverter : IValueConverter
    {
        public object Convert(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            return value is string ? (value as string)?.ToUpperInvariant() : throw new ArgumentException("Value must be string.", nameof(value));
        }

        public object ConvertBack(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            // Only one-way bindings work; converting back always throws.
            throw new NotImplementedException();
        }
    }
}
