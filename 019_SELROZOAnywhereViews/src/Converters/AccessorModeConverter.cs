using System;
using System.Globalization;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Converters
{
    /// <summary>
    /// True unless the accessor mode is the one given as the parameter (the mode that hides the amount).
    /// </summary>
    public class AccessorModeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !string.Equals(System.Convert.ToString(value, CultureInfo.InvariantCulture), System.Convert.ToString(parameter, CultureInfo.InvariantCulture));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
