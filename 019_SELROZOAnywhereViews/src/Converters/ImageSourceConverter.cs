/*
 * Converts bound values into an ImageSource for image bindings, one way only.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Converters
{
    /// <summary>
    /// Turns an image name or URI (a bound string) into an ImageSource; an ImageSource passes through.
    /// </summary>
    public class ImageSourceConverter : IValueConverter
    {
        /// <summary>
        /// One Xamarin.Forms converter instance is shared by every instance of this class.
        /// </summary>
        private static readonly Xamarin.Forms.ImageSourceConverter TypeConverter = new Xamarin.Forms.ImageSourceConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value)
            {
                case ImageSource source:
                    return source;
                case string text when !string.IsNullOrEmpty(text):
                    // The Xamarin.Forms converter turns an absolute URI that isn't a file URI into
                    // a URI source, and any other text into a file source.
                    return TypeConverter.ConvertFromInvariantString(text);
                // Null, empty text and every other type give null, so the image shows nothing.
                default:
                    return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
