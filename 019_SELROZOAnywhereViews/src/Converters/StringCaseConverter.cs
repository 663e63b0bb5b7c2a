using System;
using System.Globalization;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Converters
{
    /// <summary>
    /// Changes a text's case as the parameter says, both ways: "t" gives title case (the meal students' school names),
    /// "l" lower case (the administrator's user name in shift users); other parameters leave the text as it is.
    /// </summary>
    public class StringCaseConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is string text) ? value
                : parameter as string == "t" ? culture.TextInfo.ToTitleCase(text.ToLower(culture))
                : parameter as string == "l" ? text.ToLower(culture)
                : value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Convert(value, targetType, parameter, culture);
        }
    }
}
