/*
 * Puts an icon from the app's drawable resources on the right side of an Android Picker's native
 * text view, scaled to a size taken from the IconEffect attached properties. OnAttached reads the
 * icon name and passes it to AddPickerStyles. AddPickerStyles calls SetPickerImage, which loads
 * and scales the image through GetDrawable and sets it as the right compound drawable. The
 * LayerDrawable that AddPickerStyles returns then replaces the control's background.
 * RequestToPixels converts sizes with a display density cached in a static field that all
 * instances share.
 */
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using Java.Lang;
using SELROZO.Anywhere.Views.Effects;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace SELROZO.Anywhere.Android.Common.Effects
{
    public class PickerIconEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
            // Nothing changes unless the element is a Picker and a native control exists.
            if (Element is Picker element && Control != null)
            {
                //Get IconEffect custom parameters
                string iconPath = IconEffect.GetIcon(element);

                //Update control
                Control.Background = AddPickerStyles(iconPath);
            }
        }

        protected override void OnDetached() { }

        private LayerDrawable AddPickerStyles(string imagePath)
        {
            if (Element is Picker element)
            {
                SetPickerImage(imagePath);

                var drawableLayers = new System.Collections.Generic.List<Drawable>();

                var layerDrawable = new LayerDrawable(drawableLayers.ToArray());

                if (drawableLayers.Count > 0)
                {
                    layerDrawable.SetLayerInset(0, 0, 0, 0, 0);
                }

                return layerDrawable;

            }
            return null;
        }

        private void SetPickerImage(string imgPath)
        {
            // A null or empty icon name adds no image, and only TextView-based controls get one.
            if (Control != null && !string.IsNullOrEmpty(imgPath))
            {
                if (Control is TextView textView)
                {
                    // The gap is scaled by density, e.g. 25 at density 2 gives 50 pixels between
                    // text and icon.
                    textView.CompoundDrawablePadding = RequestToPixels(25);
                    textView.Gravity = GravityFlags.CenterVertical | GravityFlags.Right;
                    var drawable = GetDrawable(imgPath);
                    textView.SetCompoundDrawablesWithIntrinsicBounds(null, null, drawable, null);
                }
            }
        }

        private BitmapDrawable GetDrawable(string imagePath)
        {
            var iconSize = IconEffect.GetIconSize(Element);
            // Zero or a negative size falls back to 70, and the size goes straight to
            // CreateScaledBitmap, so it is in pixels, not density-scaled.
            iconSize = iconSize <= 0 ? 70 : iconSize;
            // The name is looked up in the app package's drawable resources, and the resource must
            // be a bitmap image because the result is cast to BitmapDrawable.
            var resId = Control.Resources.GetIdentifier(imagePath, "drawable", Forms.Context.PackageName);
            var drawable = ContextCompat.GetDrawable(Forms.Context, resId);
            var bitmap = ((BitmapDrawable)drawable).Bitmap;

            var imageBitmap = new BitmapDrawable(Control.Resources, global::Android.Graphics.Bitmap.CreateScaledBitmap(bitmap, iconSize, iconSize, true))
            {
                Gravity = GravityFlags.Right
            };

            return imageBitmap;
        }

        private int RequestToPixels(int sizeRequest)
        {
            // float.MinValue marks "not read yet", so the density is read once per process.
            if (_density == float.MinValue)
            {
                // Falls back to a density of 1 when the resources or display metrics have no
                // native handle.
                if (Control.Resources.Handle == System.IntPtr.Zero || Control.Resources.DisplayMetrics.Handle == System.IntPtr.Zero)
                    _density = 1;
                else
                    _density = Control.Resources.DisplayMetrics.Density;
            }
            // The cast truncates, e.g. 25 × 2.625 = 65.625 gives 65.
            return (int)((float)sizeRequest * _density);
        }

        static float _density = float.MinValue;
    }
}
