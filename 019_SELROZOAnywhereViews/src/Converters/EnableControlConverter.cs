using System;
using System.Globalization;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Converters
{
    /// <summary>
    /// True when the value is an amount above zero: a number, or a text that reads as one (an entry's text).
    /// StudentInvoiceContentView shows or enables the payment controls with it.
    /// </summary>
    public class EnableControlConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value)
            {
                case string text:
                    return decimal.TryParse(text, NumberStyles.Currency, culture, out var amount) && amount > 0;
                case null:
                    return false;
                default:
                    return OutstandingBalanceAmountConverter.Holds(value);
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
