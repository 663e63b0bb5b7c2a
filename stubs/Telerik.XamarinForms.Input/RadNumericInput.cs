// Stand-in for Telerik UI for Xamarin, RadNumericInput (not served by any registry here): a
// number with decrease and increase buttons (or the ControlTemplate given) and an entry that edits it.
using System.Globalization;
using System.Windows.Input;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    using Telerik.XamarinForms.Input.NumericInput;

    public class RadNumericInput : ContentView
    {
        public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(double?), typeof(RadNumericInput), null, BindingMode.TwoWay, coerceValue: (b, v) => ((RadNumericInput)b).Coerce((double?)v), propertyChanged: (b, o, n) => ((RadNumericInput)b).ShowValue());
        public static readonly BindableProperty MinimumProperty = BindableProperty.Create(nameof(Minimum), typeof(double), typeof(RadNumericInput), double.MinValue);
        public static readonly BindableProperty MaximumProperty = BindableProperty.Create(nameof(Maximum), typeof(double), typeof(RadNumericInput), double.MaxValue);
        public static readonly BindableProperty StepProperty = BindableProperty.Create(nameof(Step), typeof(double), typeof(RadNumericInput), 1d);
        public static readonly BindableProperty StringFormatProperty = BindableProperty.Create(nameof(StringFormat), typeof(string), typeof(RadNumericInput), null, propertyChanged: (b, o, n) => ((RadNumericInput)b).ShowValue());
        public static readonly BindableProperty IsReadOnlyProperty = BindableProperty.Create(nameof(IsReadOnly), typeof(bool), typeof(RadNumericInput), false);
        /// <summary>
        /// BorderColor is only stored and never reaches the grid, buttons or entry, whereas
        /// Telerik's RadNumericInput draws its border in that color.
        /// </summary>
        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(RadNumericInput), Color.Default);

        private readonly NumericInputEntry _entry = new NumericInputEntry { Keyboard = Keyboard.Numeric };

        public RadNumericInput()
        {
            DecreaseCommand = new Command(() => Value = (Value ?? 0) - Step, () => !IsReadOnly);
            IncreaseCommand = new Command(() => Value = (Value ?? 0) + Step, () => !IsReadOnly);
            var decrease = new NumericInputButton { Text = "-", Command = DecreaseCommand };
            var increase = new NumericInputButton { Text = "+", Command = IncreaseCommand };
            _entry.Unfocused += (s, e) => ReadEntry();
            _entry.Completed += (s, e) => ReadEntry();
            Grid.SetColumn(_entry, 1);
            Grid.SetColumn(increase, 2);
            Content = new Grid
            {
                ColumnDefinitions = { new ColumnDefinition { Width = GridLength.Auto }, new ColumnDefinition(), new ColumnDefinition { Width = GridLength.Auto } },
                Children = { decrease, _entry, increase }
            };
        }

        public double? Value { get => (double?)GetValue(ValueProperty); set => SetValue(ValueProperty, value); }
        public double Minimum { get => (double)GetValue(MinimumProperty); set => SetValue(MinimumProperty, value); }
        public double Maximum { get => (double)GetValue(MaximumProperty); set => SetValue(MaximumProperty, value); }
        public double Step { get => (double)GetValue(StepProperty); set => SetValue(StepProperty, value); }
        public string StringFormat { get => (string)GetValue(StringFormatProperty); set => SetValue(StringFormatProperty, value); }
        public bool IsReadOnly { get => (bool)GetValue(IsReadOnlyProperty); set => SetValue(IsReadOnlyProperty, value); }
        public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }
        public ICommand DecreaseCommand { get; }
        public ICommand IncreaseCommand { get; }

        // As Telerik's do, a control template's content binds to the input's own binding context (Forms gives it none).
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (ControlTemplate != null)
            {
                foreach (var child in ((IElementController)this).LogicalChildren)
                    SetInheritedBindingContext(child, BindingContext);
            }
        }

        private double? Coerce(double? value) => value == null ? null : Math.Min(Maximum, Math.Max(Minimum, value.Value));

        private void ShowValue() => _entry.Text = Value == null ? string.Empty : string.Format(StringFormat ?? "{0}", Value);

        private void ReadEntry()
        {
            if (string.IsNullOrWhiteSpace(_entry.Text))
                Value = null;
            else if (double.TryParse(_entry.Text, NumberStyles.Any, CultureInfo.CurrentCulture, out var number))
                Value = number;
        }
    }
}

namespace Telerik.XamarinForms.Input.NumericInput
{
    public class NumericInputButton : RadButton
    {
    }

    public class NumericInputEntry : RadEntry
    {
    }
}
