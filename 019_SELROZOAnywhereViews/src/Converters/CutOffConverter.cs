using System;
using System.Globalization;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Converters
{
    /// <summary>
    /// True when the number is above the cut-off given as the parameter (the app bar shows a badge above 0).
    /// </summary>
    public class CutOffConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return System.Convert.ToDecimal(value ?? 0, culture) > System.Convert.ToDecimal(parameter ?? 0, CultureInfo.InvariantCulture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
