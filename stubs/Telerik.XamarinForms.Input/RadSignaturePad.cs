// Stand-in for Telerik UI for Xamarin, RadSignaturePad (not served by any registry here): keeps the strokes drawn
// on it (the host, standing in for the touch renderer, hands them over through AddStroke), clears them on
// ClearCommand, and SaveImageAsync draws them with SkiaSharp into a PNG or JPEG.
using System.Windows.Input;
using SkiaSharp;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public enum ImageFormat
    {
        Png,
        Jpeg
    }

    public class SaveImageSettings
    {
        public ImageFormat ImageFormat { get; set; } = ImageFormat.Png;
        public double ScaleFactor { get; set; } = 1;
        public double ImageQuality { get; set; } = 1;
        public Color BackgroundColor { get; set; } = Color.Transparent;
        public Color StrokeColor { get; set; } = Color.Black;
        public double StrokeThickness { get; set; } = 2;
    }

    /// <summary>
    /// Nothing here renders strokes on screen, whereas Telerik's pad shows each stroke as it is
    /// drawn; here only SaveImageAsync draws them.
    /// </summary>
    public class RadSignaturePad : View
    {
        private readonly List<IReadOnlyList<Point>> _strokes = new List<IReadOnlyList<Point>>();

        public RadSignaturePad()
        {
            ClearCommand = new Command(() =>
            {
                _strokes.Clear();
                Cleared?.Invoke(this, EventArgs.Empty);
            });
        }

        public event EventHandler StrokeStarted;
        public event EventHandler Cleared;

        public ICommand ClearCommand { get; }

        public void AddStroke(IEnumerable<Point> points)
        {
            StrokeStarted?.Invoke(this, EventArgs.Empty);
            _strokes.Add(points.ToList());
        }

        public Task SaveImageAsync(Stream outputStream, SaveImageSettings settings = null)
        {
            settings ??= new SaveImageSettings();
            var points = _strokes.SelectMany(s => s).ToList();
            var width = Width > 0 ? Width : points.Select(p => p.X).DefaultIfEmpty(0).Max() + settings.StrokeThickness;
            var height = Height > 0 ? Height : points.Select(p => p.Y).DefaultIfEmpty(0).Max() + settings.StrokeThickness;
            var scale = (float)settings.ScaleFactor;
            using var surface = SKSurface.Create(new SKImageInfo(Math.Max(1, (int)Math.Ceiling(width * scale)), Math.Max(1, (int)Math.Ceiling(height * scale))));
            var canvas = surface.Canvas;
            canvas.Clear(ToSKColor(settings.BackgroundColor));
            canvas.Scale(scale);
            using var paint = new SKPaint
            {
                Color = ToSKColor(settings.StrokeColor),
                StrokeWidth = (float)settings.StrokeThickness,
                Style = SKPaintStyle.Stroke,
                StrokeCap = SKStrokeCap.Round,
                StrokeJoin = SKStrokeJoin.Round,
                IsAntialias = true
            };
            foreach (var stroke in _strokes.Where(s => s.Count > 0))
            {
                using var path = new SKPath();
                path.MoveTo((float)stroke[0].X, (float)stroke[0].Y);
                foreach (var point in stroke.Skip(1))
                    path.LineTo((float)point.X, (float)point.Y);
                if (stroke.Count == 1)
                    path.LineTo((float)stroke[0].X, (float)stroke[0].Y);
                canvas.DrawPath(path, paint);
            }
            using var image = surface.Snapshot();
            var format = settings.ImageFormat == ImageFormat.Jpeg ? SKEncodedImageFormat.Jpeg : SKEncodedImageFormat.Png;
            using var data = image.Encode(format, (int)Math.Round(settings.ImageQuality * 100));
            data.SaveTo(outputStream);
            return Task.CompletedTask;
        }

        private static SKColor ToSKColor(Color color) => color.IsDefault
            ? SKColors.Transparent
            : new SKColor((byte)(color.R * 255), (byte)(color.G * 255), (byte)(color.B * 255), (byte)(color.A * 255));
    }
}
