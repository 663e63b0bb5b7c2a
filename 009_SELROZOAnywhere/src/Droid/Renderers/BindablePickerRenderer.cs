/*
 * Renders a Forms picker on Android by opening an AlertDialog that holds a NumberPicker. The
 * chosen index is written back to the element, and the native text field is styled from
 * BindablePicker properties: font size, colours, bold or italic, an optional right-side image and
 * a grey border. _dialog is non-null while a dialog is open, which blocks a second one; Cancel, OK
 * and dismissal each reset it. Pixel sizes use a screen density read once and cached statically
 * for every instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using SELROZO.Anywhere.Common.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Color = Xamarin.Forms.Color;
using Picker = Xamarin.Forms.Picker;
using TextAlignment = Android.Views.TextAlignment;

namespace SELROZO.Anywhere.Droid.Renderers
{
	public class BindablePickerRenderer : PickerRenderer, IPickerRenderer
	{
		private AlertDialog _dialog;
		/// <summary>
		/// float.MinValue marks the density as not yet read; the field is static, so all renderers
		/// share one value.
		/// </summary>
		private static float _density = float.MinValue;
		IElementController ElementController => Element;
		public Context Context { get; }

		public BindablePickerRenderer(Context context) : base(context)
		{
			// The constructor's context argument is ignored, and the main activity is used for
			// building and showing dialogs.
			Context = MainActivity.Instance;
		}

		void IPickerRenderer.OnClick()
		{
			Picker model = Element;

			// A click while a dialog is already open is ignored.
			if (_dialog != null) return;

			NumberPicker picker = new NumberPicker(Context);

			// When there are no items, the NumberPicker keeps its default range and the dialog
			// still opens.
			if (model.Items != null && model.Items.Any())
			{
				picker.MaxValue = model.Items.Count - 1;
				picker.MinValue = 0;
				picker.SetDisplayedValues(model.Items.ToArray());
				picker.WrapSelectorWheel = false;
				picker.DescendantFocusability = DescendantFocusability.BlockDescendants;
				// SelectedIndex is -1 when nothing is selected.
				picker.Value = model.SelectedIndex;
			}

			LinearLayout layout = new LinearLayout(Context);
			layout.Orientation = Orientation.Vertical;
			layout.AddView(picker);

			// The element counts as focused while the dialog is open, and each way of closing it
			// sets focus back to false.
			ElementController.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, true);

			var builder = new AlertDialog.Builder(Context);
			builder.SetView(layout);

			// The title is only coloured when TitleColor was set explicitly; the span covers the
			// whole title, and a null title becomes empty.
			if (!Element.IsSet(Picker.TitleColorProperty))
			{
				builder.SetTitle(model.Title ?? "");
			}
			else
			{
				var title = new SpannableString(model.Title ?? "");
				title.SetSpan(new ForegroundColorSpan(model.TitleColor.ToAndroid()), 0, title.Length(),
					SpanTypes.ExclusiveExclusive);
				builder.SetTitle(title);
			}

			builder.SetNegativeButton(global::Android.Resource.String.Cancel, (s, a) =>
			{
				ElementController.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, false);
				_dialog = null;
			});

			builder.SetPositiveButton(global::Android.Resource.String.Ok, (s, a) =>
			{
				// Example: with items A, B and C, scrolling to position 2 sets SelectedIndex to 2
				// and the field text to C.
				ElementController.SetValueFromRenderer(Picker.SelectedIndexProperty, picker.Value);

				if (Element != null)
				{
					if (model.Items.Count > 0 && Element.SelectedIndex >= 0)
					{
						Control.Text = model.Items[Element.SelectedIndex];
					}
					ElementController.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, false);
				}
				_dialog = null;
			});

			_dialog = builder.Create();
			// Dismissal also follows the Cancel and OK buttons, which have already nulled _dialog;
			// the null-conditional calls cover that case.
			_dialog.DismissEvent += (sender, args) =>
			{
				ElementController?.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, false);
				_dialog?.Dispose();
				_dialog = null;
			};

			// The dialog is shown only when the context is an activity that is not finishing.
			if (!(Context is Activity activity)) return;

			if (!activity.IsFinishing)
				_dialog.Show();
		}

		protected override void OnElementChanged(ElementChangedEventArgs<Picker> e)
		{
			base.OnElementChanged(e);

			// Styling only applies to a BindablePicker that has a native control.
			if (Element is BindablePicker picker && Control != null)
			{
				Control.SetMaxLines(1);
				Control.SetLines(1);
				Control.TextSize = picker == null ? 17 : (float)picker.FontSize;
				Control.Ellipsize = TextUtils.TruncateAt.End;
				// A null input type means the field takes no typed input, so taps go to the picker
				// dialog.
				Control.InputType = InputTypes.Null;

				if (picker.TextColor != Color.Default)
				{
					var colorFilter = picker.TextColor.ToAndroid();
					Control.SetTextColor(colorFilter);
				}

				// Clearing the background removes the native field's default background, which
				// AddPickerStyles may replace further down.
				Control.SetBackgroundColor(global::Android.Graphics.Color.Transparent);
				Control.Background = null;

				if (picker.PlaceholderColor != Color.Default)
				{
					var colorFilter = picker.PlaceholderColor.ToAndroid();
					Control.SetHintTextColor(colorFilter);
				}

				// Matching font usage in the forms control
				switch (picker.FontAttributes)
				{
					case FontAttributes.Bold:
						Control.SetTypeface(null, TypefaceStyle.Bold);
						break;
					case FontAttributes.Italic:
						Control.SetTypeface(null, TypefaceStyle.Italic);
						break;
				}

				if (Control != null && Element != null && !string.IsNullOrEmpty(picker.Image))
				{
					Control.Background = AddPickerStyles(picker.Image);
				}
			}
		}

		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);
			// Keeps the field text in step with SelectedIndex changes from code or bindings; an
			// index of -1 clears the text.
			if (e.PropertyName == Picker.SelectedIndexProperty.PropertyName)
			{
				if (Control == null)
				{
					return;
				}

				if (Element is BindablePicker picker)
				{
					if (picker.SelectedIndex >= 0)
					{
						Control.Text = Element.Items[Element.SelectedIndex];
					}
					else
					{
						Control.Text = null;
					}
				}
			}
		}

		/// <summary>
		/// Puts the image on the right side of the field, then returns a layered background holding
		/// a grey stroke when HasBorder is set, or an empty layer otherwise. It returns null for a
		/// non-BindablePicker element.
		/// </summary>
		public LayerDrawable AddPickerStyles(string imagePath)
		{
			if (Element is BindablePicker picker)
			{
				SetPickerImage(imagePath);

				var backgroundDrawables = new List<Drawable>();


				if (picker.HasBorder)
				{
					var shape = new ShapeDrawable();
					shape.Paint.Color = global::Android.Graphics.Color.Gray;
					shape.SetPadding(10, 10, 10, 10);
					shape.Paint.SetStyle(Paint.Style.Stroke);
					backgroundDrawables.Add(shape);
				}
				var layerDrawable = new LayerDrawable(backgroundDrawables.ToArray());
				if (backgroundDrawables.Count > 0)
				{
					// Zero insets for the first layer only; the layer exists only when the border
					// was added.
					layerDrawable.SetLayerInset(0, 0, 0, 0, 0);
				}
				return layerDrawable;
			}
			else
				return null;
		}

		/// <summary>
		///   Sets the image of the picker
		/// </summary>
		private void SetPickerImage(string imgPath)
		{
			if (Control != null && !string.IsNullOrEmpty(imgPath))
			{
				// Example: at density 2.0, the 25-unit gap between text and image becomes 50
				// pixels.
				Control.CompoundDrawablePadding = RequestToPixels(25);
				Control.Gravity = GravityFlags.CenterVertical | GravityFlags.Right;
				Drawable drawable = GetDrawable(imgPath);
				Control.SetCompoundDrawablesWithIntrinsicBounds(null, null, drawable, null);
			}
		}

		private BitmapDrawable GetDrawable(string imagePath)
		{
			// The image path is looked up as a drawable resource name in the app package. The cast
			// requires that resource to be a bitmap.
			int resourceIdFromUri = Resources.GetIdentifier(imagePath, "drawable", Context.PackageName);

			var drawable = (BitmapDrawable)ContextCompat.GetDrawable(Context, resourceIdFromUri);

			Bitmap bitmap = drawable.Bitmap;
			// The bitmap is scaled to 70 by 70 pixels, whatever the screen density.
			return new BitmapDrawable(Resources, Bitmap.CreateScaledBitmap(bitmap, 70, 70, true))
			{
				Gravity = GravityFlags.Right
			};
		}

		public int RequestToPixels(int sizeRequest)
		{
			if (_density == float.MinValue)
			{
				// If the native resources or display metrics are gone, the density falls back to
				// 1.0.
				if (Resources.Handle == IntPtr.Zero || Resources.DisplayMetrics.Handle == IntPtr.Zero)
					_density = 1.0f;
				else
					_density = Resources.DisplayMetrics.Density;
			}

			// The result is truncated, not rounded; for example, 25 at density 2.75 gives 68.
			return (int)(sizeRequest * _density);
		}
	}
}
