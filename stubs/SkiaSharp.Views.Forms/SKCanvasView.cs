// Stand-in for SkiaSharp.Views.Forms (not served by any registry here): a canvas view that, when its surface is
// invalidated or its size changes, paints through OnPaintSurface/PaintSurface on a real SkiaSharp surface of its
// size, and keeps the last picture in Snapshot.
using SkiaSharp;
using Xamarin.Forms;

namespace SkiaSharp.Views.Forms
{
    public class SKCanvasView : View
    {
        public SKCanvasView()
        {
            SizeChanged += (s, e) => InvalidateSurface();
        }

        public event EventHandler<SKPaintSurfaceEventArgs> PaintSurface;

        public SKImage Snapshot { get; private set; }

        public void InvalidateSurface()
        {
            var width = (int)Math.Ceiling(Width > 0 ? Width : WidthRequest);
            var height = (int)Math.Ceiling(Height > 0 ? Height : HeightRequest);
            if (width <= 0 || height <= 0)
                return;
            var info = new SKImageInfo(width, height);
            using var surface = SKSurface.Create(info);
            OnPaintSurface(new SKPaintSurfaceEventArgs(surface, info));
            Snapshot?.Dispose();
            Snapshot = surface.Snapshot();
        }

        protected virtual void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
            PaintSurface?.Invoke(this, e);
        }
    }

    public class SKPaintSurfaceEventArgs : EventArgs
    {
        public SKPaintSurfaceEventArgs(SKSurface surface, SKImageInfo info)
        {
            Surface = surface;
            Info = info;
        }

        public SKSurface Surface { get; }
        public SKImageInfo Info { get; }
    }

    public static class Extensions
    {
        public static SKColor ToSKColor(this Color color) =>
            new SKColor((byte)(color.R * 255), (byte)(color.G * 255), (byte)(color.B * 255), (byte)(color.A * 255));
    }
}
