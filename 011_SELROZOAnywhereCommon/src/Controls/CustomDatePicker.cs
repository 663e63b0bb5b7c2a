/*
 * A simpler nullable date picker. NullableDate is two-way bindable, and while it is null the
 * picker's Format becomes the quoted placeholder, so that text appears instead of a date. Every
 * Date change is copied into NullableDate, whose setter calls UpdateDate to restore the short date
 * format. The text size, colors, clear-button flag and today-as-default flag are only stored as
 * bindable properties; nothing in this class reads them.
 */
using System;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Common.Controls
{
    public class CustomDatePicker : DatePicker
    {
        public static readonly BindableProperty NullableDateProperty = BindableProperty.Create(nameof(NullableDate), typeof(DateTime?), typeof(CustomDatePicker), null, BindingMode.TwoWay);
        public static readonly BindableProperty HasBorderProperty = BindableProperty.Create(nameof(HasBorder), typeof(bool), typeof(CustomDatePicker), true);
        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(CustomDatePicker), null);
        public static readonly BindableProperty TextSizeProperty = BindableProperty.Create(nameof(TextSize), typeof(double), typeof(CustomDatePicker), 22.0);
        public static readonly BindableProperty PlaceHolderTextColorProperty = BindableProperty.Create(nameof(PlaceHolderTextColor), typeof(Color), typeof(CustomDatePicker), Color.Black);
        public static readonly BindableProperty DisplayTextColorProperty = BindableProperty.Create(nameof(DisplayTextColor), typeof(Color), typeof(CustomDatePicker), Color.Black);
        public static readonly BindableProperty AddClearButtonProperty = BindableProperty.Create(nameof(AddClearButton), typeof(bool), typeof(CustomDatePicker), false);
        public static readonly BindableProperty SetTodayAsDefaultProperty = BindableProperty.Create(nameof(SetTodayAsDefault), typeof(bool), typeof(CustomDatePicker), false);

        public string Placeholder
        {
            get => (string)GetValue(PlaceholderProperty);
            set => SetValue(PlaceholderProperty, value);
        }
        public bool HasBorder
        {
            get => (bool)GetValue(HasBorderProperty);
            set => SetValue(HasBorderProperty, value);
        }

        /// <summary>
        /// Setting through this property updates the display at once. A change made by a binding
        /// reaches UpdateDate through OnPropertyChanged instead.
        /// </summary>
        public DateTime? NullableDate
        {
            get => (DateTime?)GetValue(NullableDateProperty);
            set
            {
                SetValue(NullableDateProperty, value);
                UpdateDate();
            }
        }
        public bool SetTodayAsDefault
        {
            get => (bool)GetValue(SetTodayAsDefaultProperty);
            set => SetValue(SetTodayAsDefaultProperty, value);
        }
        public double TextSize
        {
            get => (double)GetValue(TextSizeProperty);
            set => SetValue(TextSizeProperty, value);
        }

        public Color PlaceHolderTextColor
        {
            get => (Color)GetValue(PlaceHolderTextColorProperty);
            set => SetValue(PlaceHolderTextColorProperty, value);
        }

        public Color DisplayTextColor
        {
            get => (Color)GetValue(DisplayTextColorProperty);
            set => SetValue(DisplayTextColorProperty, value);
        }

        public bool AddClearButton
        {
            get => (bool)GetValue(AddClearButtonProperty);
            set => SetValue(AddClearButtonProperty, value);
        }

        /// <summary>
        /// Clears the date so the placeholder shows, while Date keeps its last value underneath.
        /// </summary>
        public void CleanDate()
        {
            NullableDate = null;
            UpdateDate();
        }

        /// <summary>
        /// An empty or null Placeholder falls back to "Choose a Date". The text is single-quoted so
        /// the date formatter prints it literally instead of reading its letters as format codes.
        /// </summary>
        public void UpdateDate()
        {
            if (NullableDate != null)
            {
                Format = "d";
                Date = NullableDate.Value;
            }
            else
            {
                Format = $"'{(string.IsNullOrEmpty(Placeholder) ? "Choose a Date" : Placeholder)}'";
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Runs on each binding context change, so a newly bound null date shows the
            // placeholder.
            UpdateDate();
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // Assigning NullableDate calls UpdateDate, which sets Date to the same value. No
            // further Date change is raised, so the cycle ends there.
            if (propertyName == "Date")
            {
                NullableDate = Date;
            }
            else if (propertyName == nameof(NullableDate))
            {
                UpdateDate();
            }
        }
    }
}
