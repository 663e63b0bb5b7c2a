/*
 * Gives the same result as OutstandingBalanceAmountConverter for the same bound values.
 */
using System;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Converters
{
    /// <summary>
    /// The partial-payment option's visibility: the same rule as OutstandingBalanceAmountConverter over its values.
    /// </summary>
    public class OutstandingBalancePartialAmountConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Each call creates a new instance. For example, [0m, true] gives false, [0m, false]
            // gives true, [12.5m, true] gives true, and null values give false.
            return new OutstandingBalanceAmountConverter().Convert(values, targetType, parameter, culture);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
