/*
 * BoxView subclass that adds a bindable CornerRadius, a double defaulting to 0.0; the class only
 * declares and stores the value.
 */
namespace SELROZO.Anywhere.Common.Controls
{
    using Xamarin.Forms;

    public class RoundedBox : BoxView
    {
        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(
            nameof(CornerRadius),
            typeof(double),
            typeof(RoundedBox),
            0.0);

        public double CornerRadius
        {
            get => (double)this.GetValue(CornerRadiusProperty);
            set => this.SetValue(CornerRadiusProperty, value);
        }
    }
}
