// Stand-in for FFImageLoading.Svg.Forms (not served by any registry here): an SVG image shown as a cached image.
using FFImageLoading.Forms;

namespace FFImageLoading.Svg.Forms
{
    public class SvgCachedImage : CachedImage
    {
    }
}
