/*
 * Extends the date picker so it can hold no date. NullableDate is the two-way bound value, and
 * while it is null the control shows placeholder text in the watermark color. The platform picker
 * always owns a real Date, so OnPropertyChanged copies picks into NullableDate through
 * AssignValue. UpdateDate pushes NullableDate back into Date, Format and TextColor. The loop
 * between the two stops because assigning an unchanged value raises no change notification.
 */
using System;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Common.Controls
{
    public class ClearableDatePicker : DatePicker
    {
        public string _originalFormat;
        /// <summary>
        /// This color is restored whenever a date is shown; it is captured in
        /// OnBindingContextChanged.
        /// </summary>
        Color _textColor;

        public ClearableDatePicker()
        {
            Format = "d";
        }

        public static readonly BindableProperty PlaceholderProperty =
            BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(ClearableDatePicker), null);

        public bool HasBorder
        {
            get => (bool)GetValue(HasBorderProperty);
            set => SetValue(HasBorderProperty, value);
        }

        public static readonly BindableProperty HasBorderProperty = BindableProperty.Create(nameof(HasBorder), typeof(bool), typeof(ClearableDatePicker), true);

        public static readonly BindableProperty WatermarkTextColorProperty = BindableProperty.Create(nameof(WatermarkTextColor), typeof(Color), typeof(ClearableDatePicker), Color.Default);
        public Color WatermarkTextColor
        {
            get => (Color)GetValue(WatermarkTextColorProperty);
            set => SetValue(WatermarkTextColorProperty, value);
        }

        public string Placeholder
        {
            get => (string)GetValue(PlaceholderProperty);
            set => SetValue(PlaceholderProperty, value);
        }

        /// <summary>
        /// Clearing to null, even through a binding, switches the display to the placeholder.
        /// Non-null values are applied in OnPropertyChanged.
        /// </summary>
        public static readonly BindableProperty NullableDateProperty = BindableProperty.Create(nameof(NullableDate), typeof(DateTime?), typeof(ClearableDatePicker), null, BindingMode.TwoWay, propertyChanged: (bindable, value, newValue) =>
        {
            var date = (DateTime?)value;
            var newDate = (DateTime?)newValue;
            var control = (ClearableDatePicker)bindable;
            if (!newDate.HasValue)
            {
                control.UpdateDate();
            }
        });

        public DateTime? NullableDate
        {
            get => (DateTime?)GetValue(NullableDateProperty);
            set
            {
                SetValue(NullableDateProperty, value);
                UpdateDate();
            }
        }

        public void CleanDate(bool beingCleared = false)
        {
            NullableDate = null;
            UpdateDate(beingCleared);
        }

        public void AssignValue()
        {
            NullableDate = Date;
            UpdateDate();
        }

        /// <summary>
        /// A null date is shown by setting Format to the placeholder wrapped in single quotes,
        /// which date format strings print as literal text. An empty Placeholder falls back to
        /// "Choose a Date". On Android, passing beingCleared drops the quotes, and platforms other
        /// than iOS and Android keep their previous format.
        /// </summary>
        void UpdateDate(bool beingCleared = false)
        {
            if (NullableDate != null)
            {
                Format = "d";
                Date = NullableDate.Value;
                TextColor = _textColor;
            }
            else
            {
                TextColor = WatermarkTextColor;
                switch (Device.RuntimePlatform)
                {
                    case "iOS":
                        Format = $"'{(string.IsNullOrEmpty(Placeholder) ? "Choose a Date" : Placeholder)}'";
                        break;
                    case "Android":
                        Format = !beingCleared ? $"'{(string.IsNullOrEmpty(Placeholder) ? "Choose a Date" : Placeholder)}'" : $"{(string.IsNullOrEmpty(Placeholder) ? "Choose a Date" : Placeholder)}";
                        break;
                    default:
                        break;
                }
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (BindingContext != null)
            {
                _originalFormat = Format;
                // Keeps the current text color as the color for a shown date, unless it equals the
                // watermark color used while the date is empty.
                if (NullableDate != null || TextColor != WatermarkTextColor)
                    _textColor = TextColor;
                UpdateDate();
            }
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // Commits on any Date change. It also commits when focus is lost while Date is today,
            // because that pick can leave Date unchanged and raise no Date change.
            if (propertyName == DateProperty.PropertyName || (propertyName == IsFocusedProperty.PropertyName && !IsFocused && Date.ToString("d") == DateTime.Now.ToString("d")))
            {
                AssignValue();
            }

            if (propertyName == NullableDateProperty.PropertyName && NullableDate.HasValue)
            {
                Date = NullableDate.Value;

                // If the bound date matches today under the format captured at binding time, Date
                // may not have changed, so UpdateDate is called here to replace the placeholder.
                if (Date.ToString(_originalFormat) == DateTime.Now.ToString(_originalFormat))
                {
                    UpdateDate();
                }
            }
        }
    }
}
