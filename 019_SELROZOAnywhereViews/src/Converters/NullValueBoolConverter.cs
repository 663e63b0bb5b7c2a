using System;
using System.Globalization;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Converters
{
    /// <summary>
    /// True when the value is set (not null, and not an empty string), else false.
    /// </summary>
    public class NullValueBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is string s ? !string.IsNullOrEmpty(s) : value != null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
