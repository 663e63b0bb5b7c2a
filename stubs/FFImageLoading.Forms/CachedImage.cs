// Stand-in for FFImageLoading (Xamarin.FFImageLoading.Forms; not served by any registry here): the cached image is a
// plain Xamarin.Forms image, and the converter turns "resource://name" into the embedded resource of that name.
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class CachedImage : Image
    {
    }

    public class ImageSourceConverter : TypeConverter
    {
        private const string ResourcePrefix = "resource://";

        public override object ConvertFromInvariantString(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return null;
            if (value.StartsWith(ResourcePrefix, StringComparison.OrdinalIgnoreCase))
            {
                var name = value.Substring(ResourcePrefix.Length);
                var assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => !a.IsDynamic && a.GetManifestResourceNames().Contains(name));
                return assembly == null ? null : ImageSource.FromResource(name, assembly);
            }
            if (Uri.TryCreate(value, UriKind.Absolute, out var uri) && uri.Scheme.StartsWith("http", StringComparison.OrdinalIgnoreCase))
                return ImageSource.FromUri(uri);
            return ImageSource.FromFile(value);
        }
    }
}
