// Stand-in for Telerik UI for Xamarin, RadCheckBox (not served by any registry here): a check box that a tap toggles
// and that raises IsCheckedChanged.
using Telerik.XamarinForms.Primitives.CheckBox;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    public class RadCheckBox : View
    {
        public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(nameof(IsChecked), typeof(bool?), typeof(RadCheckBox), false, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((RadCheckBox)b).IsCheckedChanged?.Invoke(b, new IsCheckedChangedEventArgs((bool?)o, (bool?)n)));
        /// <summary>
        /// CheckedColor and UncheckedColor are only stored in this stub, and nothing draws the box
        /// with them. Telerik colors its check box with these values.
        /// </summary>
        public static readonly BindableProperty CheckedColorProperty = BindableProperty.Create(nameof(CheckedColor), typeof(Color), typeof(RadCheckBox), Color.Default);
        public static readonly BindableProperty UncheckedColorProperty = BindableProperty.Create(nameof(UncheckedColor), typeof(Color), typeof(RadCheckBox), Color.Default);

        public RadCheckBox()
        {
            GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => IsChecked = IsChecked != true) });
        }

        public event EventHandler<IsCheckedChangedEventArgs> IsCheckedChanged;

        public bool? IsChecked { get => (bool?)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }
        public Color CheckedColor { get => (Color)GetValue(CheckedColorProperty); set => SetValue(CheckedColorProperty, value); }
        public Color UncheckedColor { get => (Color)GetValue(UncheckedColorProperty); set => SetValue(UncheckedColorProperty, value); }
    }
}

namespace Telerik.XamarinForms.Primitives.CheckBox
{
    public class IsCheckedChangedEventArgs : EventArgs
    {
        public IsCheckedChangedEventArgs(bool? oldValue, bool? newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public bool? OldValue { get; }
        public bool? NewValue { get; }
    }
}
