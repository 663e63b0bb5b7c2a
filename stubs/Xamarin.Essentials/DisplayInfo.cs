// Stand-in for Xamarin.Essentials.DisplayInfo: a display's size in pixels and its density (pixels per
// device-independent unit).
namespace Xamarin.Essentials
{
    public readonly struct DisplayInfo
    {
        public DisplayInfo(double width, double height, double density)
        {
            Width = width;
            Height = height;
            Density = density;
        }

        public double Width { get; }

        public double Height { get; }

        public double Density { get; }
    }
}
