using System;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Common.Converters
{
    /// <summary>
    /// Turns a hex colour text ("#RRGGBB", "#AARRGGBB") into a Color; used in XAML as a markup extension.
    /// </summary>
    public class HexToColorConverter : IValueConverter, IMarkupExtension
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var hex = value as string;
            return string.IsNullOrWhiteSpace(hex) ? Color.Default : Color.FromHex(hex);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Used only in one-way bindings.
            throw new NotSupportedException();
        }

        public object ProvideValue(IServiceProvider serviceProvider) => this;
    }
}
