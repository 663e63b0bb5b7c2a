using System;
using System.Globalization;
using SELROZO.Anywhere.Models;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Converters
{
    /// <summary>
    /// A web-form field's visibility from its Display and its Options (bound in that order): hidden fields stay
    /// hidden, and HideWhenBlank fields show only when they have options.
    /// </summary>
    public class WebFormVisibilityConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var display = values?.Length > 0 && values[0] is WebFormDisplay d ? d : WebFormDisplay.Visible;
            var options = values?.Length > 1 ? values[1] as string : null;

            switch (display)
            {
                case WebFormDisplay.Hidden:
                    return false;
                case WebFormDisplay.HideWhenBlank:
                    return !string.IsNullOrEmpty(options);
                default:
                    return true;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
