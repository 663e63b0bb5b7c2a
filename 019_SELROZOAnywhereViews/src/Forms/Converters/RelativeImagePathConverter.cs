using System;
using System.Globalization;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Forms.Converters
{
    /// <summary>
    /// Turns a bound image path into an ImageSource: an absolute URI loads from there, anything else is an image
    /// file of the app.
    /// </summary>
    public class RelativeImagePathConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is string path) || string.IsNullOrWhiteSpace(path))
            {
                return null;
            }

            return Uri.TryCreate(path, UriKind.Absolute, out var uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
                ? ImageSource.FromUri(uri)
                : ImageSource.FromFile(path);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
