/*
 * Draws a circular student avatar with SkiaSharp. It paints a grey disc and a lighter ring, then
 * either the student's photo clipped to the circle or the initials, then a small coloured dot on
 * the rim that follows the balance state. Only the image and initials properties trigger a repaint
 * through the shared property-changed handler; the colour, state and font properties are read on
 * the next paint. OnPaintSurface works out the circle geometry once and passes the radius and
 * centre to the helper drawers.
 */
using System;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using SELROZO.Anywhere.Models;

namespace SELROZO.Anywhere.Common.Controls
{
    public class StudentAvatar : SKCanvasView
    {
        #region Bindable Properties

        public static readonly BindableProperty StudentImageProperty = BindableProperty.Create(nameof(StudentImage), typeof(StudentImage), typeof(StudentAvatar), null, BindingMode.OneWay, null, HandlePropertyChanged);

        public StudentImage StudentImage
        {
            get => (StudentImage)GetValue(StudentImageProperty);
            set => SetValue(StudentImageProperty, value);
        }

        public static readonly BindableProperty StudentInitialsProperty = BindableProperty.Create(nameof(StudentInitials), typeof(string), typeof(StudentAvatar), null, BindingMode.OneWay, null, HandlePropertyChanged);

        public string StudentInitials
        {
            get => (string)GetValue(StudentInitialsProperty);
            set => SetValue(StudentInitialsProperty, value);
        }

        /// <summary>
        /// Default indicator colours; GetIndicatorColor picks one of the three according to
        /// BalanceState.
        /// </summary>
        public static readonly BindableProperty LowStateColorProperty = BindableProperty.Create(nameof(LowStateColor), typeof(Color), typeof(StudentAvatar), Color.FromHex("EF3921"), BindingMode.OneWay);

        public Color LowStateColor
        {
            get => (Color)GetValue(LowStateColorProperty);
            set => SetValue(LowStateColorProperty, value);
        }

        public static readonly BindableProperty MediumStateColorProperty = BindableProperty.Create(nameof(MediumStateColor), typeof(Color), typeof(StudentAvatar), Color.FromHex("F2FF16"), BindingMode.OneWay);

        public Color MediumStateColor
        {
            get => (Color)GetValue(MediumStateColorProperty);
            set => SetValue(MediumStateColorProperty, value);
        }

        public static readonly BindableProperty HighStateColorProperty = BindableProperty.Create(nameof(HighStateColor), typeof(Color), typeof(StudentAvatar), Color.FromHex("67BC45"), BindingMode.OneWay);

        public Color HighStateColor
        {
            get => (Color)GetValue(HighStateColorProperty);
            set => SetValue(HighStateColorProperty, value);
        }

        /// <summary>
        /// Defaults to Medium. Any value other than Low or High also draws MediumStateColor.
        /// </summary>
        public static readonly BindableProperty BalanceStateProperty = BindableProperty.Create(nameof(BalanceState), typeof(BalanceState), typeof(StudentAvatar), BalanceState.Medium, BindingMode.OneWay);

        public BalanceState BalanceState
        {
            get => (BalanceState)GetValue(BalanceStateProperty);
            set => SetValue(BalanceStateProperty, value);
        }

        public static readonly BindableProperty FontFamilyProperty = BindableProperty.Create(nameof(FontFamily), typeof(string), typeof(StudentAvatar), null, BindingMode.OneWay);

        public string FontFamily
        {
            get => (string)GetValue(FontFamilyProperty);
            set => SetValue(FontFamilyProperty, value);
        }

        #endregion

        #region Fields

        /// <summary>
        /// Fraction of the circle radius used as the balance dot's radius: a 40 px radius gives an
        /// 8.8 px dot.
        /// </summary>
        private readonly float _indicatorScale = .22f;

        /// <summary>
        /// Pixel width of the ring stroke. It is also the margin kept on each side of the circle
        /// and the padding added to the image's fit size.
        /// </summary>
        private readonly int _strokeWidth = 10;

        #endregion

        /// <summary>
        /// Static callback shared by the properties that pass it. InvalidateSurface asks the view
        /// to run OnPaintSurface again.
        /// </summary>
        private static void HandlePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is StudentAvatar studentAvatar)
            {
                studentAvatar.InvalidateSurface();
            }
        }

        protected override void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
            base.OnPaintSurface(e);

            var info = e.Info;
            var canvas = e.Surface.Canvas;

            // Clearing to transparent lets whatever is behind the view show outside the circle and
            // through the gap cut around the indicator.
            canvas.Clear(SKColors.Transparent);

            using var paint = new SKPaint();

            paint.Style = SKPaintStyle.Fill;
            paint.StrokeWidth = _strokeWidth;
            paint.IsAntialias = true;

            // Leaves one stroke width of margin on each side of the shorter dimension: 100×100
            // gives diameter 80 and radius 40. Integer division truncates odd diameters.
            var diameter = Math.Min(info.Width - (_strokeWidth * 2), info.Height - (_strokeWidth * 2));
            var circleRadius = diameter / 2;

            // Check bounds to see that the indicator wont be drawn off screen
            var arcBoxEdge = (int)(diameter + (circleRadius * _indicatorScale / 2));
            // The radius shrinks only on large views. At 500×500, diameter 480 and radius 240 give
            // an edge of (int)(480 + 26.4) = 506, which exceeds 500, so the radius becomes 234. At
            // 100×100 the edge is 84 and nothing changes.
            if (arcBoxEdge > info.Height)
            {
                // If so, then adjust the original box to leave room for the added indicator box
                circleRadius -= (arcBoxEdge - info.Height);
            }

            var arcStrokeHalfWidth = _strokeWidth / 2;
            // The horizontal centre is one stroke width past half the diameter, while the vertical
            // centre is Height / 2. At 200×100 the centre is (50, 50), so the circle sits at the
            // left of a wide view.
            var circleMiddle = diameter / 2 + _strokeWidth;

            // Background
            paint.Color = SKColor.Parse("A5A5A5");
            canvas.DrawCircle(circleMiddle, info.Height / 2, circleRadius, paint);

            // Photo background & Avatar text
            paint.Style = SKPaintStyle.Stroke;
            paint.Color = SKColor.Parse("D2D2D2");
            // The 10 px stroke straddles the radius, so the ring covers radius ± 5. The photo is
            // clipped at radius minus half the stroke so that it stays inside the ring.
            canvas.DrawCircle(circleMiddle, info.Height / 2, circleRadius, paint);

            if (!string.IsNullOrEmpty(StudentImage?.Source))
            {
                DrawStudentImage(info, canvas, circleRadius - arcStrokeHalfWidth, circleMiddle);
            }
            else if (StudentInitials != null)
            {
                using var textPaint = new SKPaint();
                textPaint.Style = SKPaintStyle.Fill;
                textPaint.Color = SKColor.Parse("D2D2D2");

                if (FontFamily != null)
                {
                    textPaint.Typeface = SKTypeface.FromFamilyName(FontFamily);
                }

                var textWidth = textPaint.MeasureText(StudentInitials);
                // Text width scales linearly with text size, so this ratio makes the initials
                // measure 60% of the view width, about 60 px on a 100 px view.
                textPaint.TextSize = .6f * info.Width * textPaint.TextSize / textWidth;

                var textBounds = new SKRect();
                textPaint.MeasureText(StudentInitials, ref textBounds);

                // Subtracting the midpoint of the glyph bounds centres the text on the middle of
                // the view's full width and height, whatever the baseline offset.
                var xText = info.Width / 2 - textBounds.MidX;
                var yText = info.Height / 2 - textBounds.MidY;

                canvas.DrawText(StudentInitials, xText, yText, textPaint);
            }

            // The indicator is sized from diameter / 2, not from the possibly reduced
            // circleRadius. It is drawn last so it sits over the photo or initials.
            DrawBalanceIndicator(info, canvas, diameter / 2, circleMiddle);
        }

        private void DrawStudentImage(SKImageInfo info, SKCanvas canvas, int circleRadius, int circleMiddle)
        {
            // Save and the matching Restore bracket both the circular clip and the Translate done
            // in DrawScaledBitmap, so neither affects the indicator drawing.
            canvas.Save();

            using (var circlePath = new SKPath())
            {
                circlePath.AddCircle(circleMiddle, info.Height / 2, circleRadius, SKPathDirection.Clockwise);
                canvas.ClipPath(circlePath, SKClipOperation.Intersect, false);

                // Decodes the Source string as a file path. When the decode returns null, no
                // bitmap is drawn and only the disc and ring remain.
                using var imageBitmap = SKBitmap.Decode(StudentImage.Source);

                // NOTE: Needed for iOS which is bugged in the photo returned from the device camera
                if (imageBitmap != null && Device.RuntimePlatform == Device.iOS)
                {
                    using var rotated90Bitmamp = RotateBitmap(imageBitmap, 90);

                    DrawScaledBitmap(info, canvas, circleRadius, circleMiddle, rotated90Bitmamp);
                }
                else if (imageBitmap != null)
                {
                    DrawScaledBitmap(info, canvas, circleRadius, circleMiddle, imageBitmap);
                }
            }

            canvas.Restore();
        }

        private void DrawScaledBitmap(SKImageInfo info, SKCanvas canvas, int circleRadius, int circleMiddle, SKBitmap bitmap)
        {
            // Scale the bitmap to fit the circle
            var circleDiameter = (circleRadius * 2) + (_strokeWidth * 2);
            // Fits the whole bitmap inside a square of the clip diameter plus two stroke widths. A
            // radius of 35 gives 90, and a 400×300 image scales by min(0.225, 0.3) = 0.225 to
            // 90×67.
            var scale = Math.Min((float)circleDiameter / bitmap.Width, (float)circleDiameter / bitmap.Height);

            using var scaledBitmap = ScaleBitmap(bitmap, scale, scale);

            // Moves the origin so the scaled bitmap's centre lands on the circle centre; the
            // caller's Restore undoes this.
            canvas.Translate(circleMiddle - (scaledBitmap.Width / 2), (info.Height / 2) - (scaledBitmap.Height / 2));
            canvas.DrawBitmap(scaledBitmap, 0, 0);
        }

        private void DrawBalanceIndicator(SKImageInfo info, SKCanvas canvas, int circleRadius, int circleMiddle)
        {
            using var indicatorPaint = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = GetIndicatorColor(),
                IsAntialias = true,
                StrokeWidth = _strokeWidth
            };

            // A radius of 40 gives an 8.8 px dot whose centre is 40 + 10 − 4.4 = 45.6 px from the
            // circle centre along the y axis.
            var indicatorRadius = circleRadius * _indicatorScale;
            var xIndicatorPosition = 0;
            // Circle is considered "outside" if its center coordinate is on the border of the circle rather than inside it
            var yIndicatorPosition = circleRadius + _strokeWidth - indicatorRadius / 2;

            // Translate the canvas and rotate the indicator circle
            canvas.Save();
            canvas.Translate(circleMiddle, info.Height / 2);
            // The dot starts straight below the circle centre, and rotating about that centre
            // moves it 40 degrees around the rim.
            canvas.RotateDegrees(40f);

            // Fill the indicator
            canvas.DrawCircle(xIndicatorPosition, yIndicatorPosition, indicatorRadius, indicatorPaint);

            // Clear a ring around the indicator
            indicatorPaint.Style = SKPaintStyle.Stroke;
            // Clear blending makes the stroke erase to transparent a band one stroke width wide,
            // centred on the dot's edge. For an 8.8 px dot and a 10 px stroke, this erases
            // distances 3.8 to 13.8 from the dot centre, through the disc, the ring and the dot
            // itself.
            indicatorPaint.BlendMode = SKBlendMode.Clear;
            indicatorPaint.Color = SKColors.Transparent;
            canvas.DrawCircle(xIndicatorPosition, yIndicatorPosition, indicatorRadius, indicatorPaint);

            // Restore the canvas back to its state from before we translated and rotated it so we don't affect the drawing of other objects
            canvas.Restore();
        }

        private SKColor GetIndicatorColor()
        {
            // Medium is the result for every state other than Low and High.
            var returnColor = MediumStateColor;
            switch (BalanceState)
            {
                case BalanceState.Low:
                    returnColor = LowStateColor;
                    break;
                case BalanceState.High:
                    returnColor = HighStateColor;
                    break;
            }
            return returnColor.ToSKColor();
        }

        private SKBitmap RotateBitmap(SKBitmap bitmap, int degrees)
        {
            // Swaps width and height for a quarter turn, so 300×400 becomes 400×300.
            var result = new SKBitmap(bitmap.Height, bitmap.Width);
            using (var surface = new SKCanvas(result))
            {
                // Rotating 90 degrees about the origin would put the image at negative x.
                // Translating by the result width first moves it back inside the new bitmap. The
                // caller disposes the returned bitmap.
                surface.Translate(result.Width, 0);
                surface.RotateDegrees(degrees);
                surface.DrawBitmap(bitmap, 0, 0);
            }

            return result;
        }

        private SKBitmap ScaleBitmap(SKBitmap bitmap, float sx, float sy)
        {
            // Target sizes truncate toward zero, so 67.5 becomes 67. The returned bitmap is
            // disposed by the caller.
            int nx = (int)(bitmap.Width * sx);
            int ny = (int)(bitmap.Height * sy);

            var result = new SKBitmap(nx, ny);
            using (var surface = new SKCanvas(result))
            {
                surface.Scale(sx, sy);
                surface.DrawBitmap(bitmap, 0, 0);
            }

            return result;
        }
    }
}
