using System;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Converters
{
    /// <summary>
    /// StudentInvoiceContentView binds a line item (or amount) together with the view's ShowTicketButton: true when the
    /// value holds (a bool is itself, a number is above zero, anything else is true when set), and always where the view
    /// shows no ticket button (EditInvoice, whose own Save button takes the edited amount).
    /// </summary>
    public class OutstandingBalanceAmountConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return values != null && (values.Take(values.Length - 1).All(Holds) || values.LastOrDefault() is false);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        internal static bool Holds(object value)
        {
            switch (value)
            {
                case null:
                    return false;
                case bool b:
                    return b;
                case decimal d:
                    return d > 0;
                case double d:
                    return d > 0;
                case int i:
                    return i > 0;
                default:
                    return true;
            }
        }
    }
}
