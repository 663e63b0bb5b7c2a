using System;
using SELROZO.Anywhere.Common.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Common.Resources
{
    /// <summary>
    /// An image of a Font Awesome (solid) icon named as in FontAwesomeHelper, e.g. {resources:IconExtension Receipt}.
    /// </summary>
    [ContentProperty(nameof(Icon))]
    public class IconExtension : IMarkupExtension<ImageSource>
    {
        public string Icon { get; set; }

        public Color Color { get; set; } = Color.Black;

        public ImageSource ProvideValue(IServiceProvider serviceProvider)
        {
            var glyph = typeof(FontAwesomeHelper.Solid).GetField(Icon ?? string.Empty)?.GetValue(null) as string;
            return new FontImageSource { Glyph = glyph, FontFamily = "FontAwesomeSolid", Color = Color };
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
    }
}
