/*
 * Android renderer for Xamarin.Forms date pickers. It turns the native text field into a
 * single-line, ellipsized, borderless field with no text input type. For a CustomDatePicker it
 * also applies the text size and a colour that depends on whether NullableDate holds a value. It
 * can optionally fill in today's date on first focus. That focus handler is attached in
 * OnElementChanged only when SetTodayAsDefault is true. Dispose detaches it under the same
 * condition, and later NullableDate changes re-colour the text.
 */
namespace SELROZO.Anywhere.Android.Common.Renderers
{
    using System;
    using global::Android.Content;
    using global::Android.Graphics;
    using global::Android.Text;
    using SELROZO.Anywhere.Common.Controls;
    using System.ComponentModel;
    using Xamarin.Forms;
    using Xamarin.Forms.Platform.Android;
	using ColorExtension = Xamarin.Forms.Platform.Android.ColorExtensions;

    public class CustomDatePickerRenderer : DatePickerRenderer
    {
        public CustomDatePickerRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<DatePicker> e)
        {
            base.OnElementChanged(e);

            var datePicker = Element as CustomDatePicker;

            if (Control != null)
            {
                Control.SetMaxLines(1);
                Control.SetLines(1);
                Control.Ellipsize = TextUtils.TruncateAt.End;
                // With no input type the keyboard does not edit the text, so the date is chosen
                // only through the picker.
                Control.InputType = global::Android.Text.InputTypes.Null;
                Control.SetBackgroundColor(global::Android.Graphics.Color.Transparent);
                Control.Background = null;

                // A plain DatePicker gets a fixed size of 17 and none of the custom colour or
                // default-date handling.
                if (datePicker == null)
                {
                    Control.TextSize = 17.0f;
                    return;
                }

                SetTextSize(datePicker);
                SetTextColor(datePicker);
                SetDefaultDate(datePicker);
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // Only NullableDate changes are handled here; text size and colours set after creation
            // are not re-applied.
            if (!nameof(CustomDatePicker.NullableDate).Equals(e.PropertyName)) 
                return;
                
            var editor = sender as CustomDatePicker;
            
            if (editor is not null)
            {
                SetTextColor(editor);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                var datePicker = Element as CustomDatePicker;

                if (datePicker != null)
                {
                    // Unsubscribes under the same condition SetDefaultDate used to subscribe.
                    if (datePicker.SetTodayAsDefault)
                    {
                        datePicker.Focused -= CustomDatePicker_Focused;
                    }
                }
            }

            base.Dispose(disposing);
        }

        private void SetTextSize(CustomDatePicker datePicker)
        {
            Control.TextSize = (float)datePicker.TextSize;
        }

        private void SetTextColor(CustomDatePicker datePicker)
        {
            // A null date shows the placeholder colour, and any set date shows the display colour.
            global::Android.Graphics.Color textColor = datePicker.NullableDate != null ? datePicker.DisplayTextColor.ToAndroid() : datePicker.PlaceHolderTextColor.ToAndroid();
            Control.SetTextColor(textColor);
        }

        private void SetDefaultDate(CustomDatePicker element)
        {
            if (!element.SetTodayAsDefault) 
                return;
            
            element.Focused += CustomDatePicker_Focused;
        }

        private void CustomDatePicker_Focused(object sender, FocusEventArgs e)
        {
            // Only an empty picker is filled, so a date already chosen is kept when the field
            // regains focus.
            if (sender is CustomDatePicker picker && picker.NullableDate == null)
            {
                picker.NullableDate = DateTime.Today;
                picker.UpdateDate();
            }
        }
    }
}
