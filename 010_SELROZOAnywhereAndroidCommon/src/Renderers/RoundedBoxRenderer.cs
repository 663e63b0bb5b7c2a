/*
 * Draws RoundedBox elements as an anti-aliased rounded rectangle filled with the element's
 * background colour. OnElementChanged enables drawing so the Draw override runs, and a
 * CornerRadius change triggers a redraw. Draw converts the radius from Forms units to pixels by
 * the ratio of the drawing rectangle's pixel width to the element's Width.
 */
namespace SELROZO.Anywhere.Android.Common.Renderers
{
    using global::Android.Content;
    using global::Android.Graphics;
    using SELROZO.Anywhere.Common.Controls;
    using System.ComponentModel;
    using Xamarin.Forms;
    using Xamarin.Forms.Platform.Android;

    // Check the source code here: https://github.com/xamarin/Xamarin.Forms/blob/master/Xamarin.Forms.Platform.Android/Renderers/BoxRenderer.android.cs
    public class RoundedBoxRenderer : BoxRenderer
    {
        public RoundedBoxRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<BoxView> e)
        {
            base.OnElementChanged(e);
            
            // The renderer draws nothing unless this flag is cleared.
            this.SetWillNotDraw(false);
            this.Invalidate();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == RoundedBox.CornerRadiusProperty.PropertyName)
            {
                this.Invalidate();
            }
        }

        public override void Draw(Canvas canvas)
        {
            var box = this.Element as RoundedBox;
            var boundingRect = new global::Android.Graphics.Rect();
            var paint = new Paint()
            {
                Color = box.BackgroundColor.ToAndroid(),
                AntiAlias = true,
            };

            this.GetDrawingRect(boundingRect);
            // For example, a 300 px rectangle for an element 100 units wide with CornerRadius 10
            // gives a 30 px radius.
            var borderRadiusInPx = (float)((boundingRect.Width() / box.Width) * box.CornerRadius);
            canvas.DrawRoundRect(new RectF(boundingRect), borderRadiusInPx, borderRadiusInPx, paint);
        }
    }
}
