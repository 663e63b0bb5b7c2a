/*
 * Adds two bindable settings to the time picker: a placeholder string that defaults to null and a
 * border flag that defaults to true. This class only stores them and never reads them.
 */
using Xamarin.Forms;

namespace SELROZO.Anywhere.Common.Controls
{
    public class ClearableTimePicker : TimePicker
    {
        public bool HasBorder
        {
            get => (bool)GetValue(HasBorderProperty);
            set => SetValue(HasBorderProperty, value);
        }

        public string Placeholder
        {
            get => (string)GetValue(PlaceholderProperty);
            set => SetValue(PlaceholderProperty, value);
        }
        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(ClearableTimePicker), null);
        public static readonly BindableProperty HasBorderProperty = BindableProperty.Create(nameof(HasBorder), typeof(bool), typeof(ClearableTimePicker), true);
    }
}
