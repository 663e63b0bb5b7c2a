// Stand-in for Telerik UI for Xamarin, RadEntry and BorderStyle (not served by any registry here): a view (not an
// Entry) hosting a Xamarin.Forms entry, with the entry's settings forwarded, its watermark as the placeholder, a
// border style; the entry's text and completion events are raised as its own and its focus is the view's focus.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public class RadEntry : ContentView
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(RadEntry), null, BindingMode.TwoWay, propertyChanged: (b, o, n) => { ((RadEntry)b)._entry.Text = (string)n; ((RadEntry)b).TextChanged?.Invoke(b, new TextChangedEventArgs((string)o, (string)n)); });
        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(RadEntry), null);
        public static readonly BindableProperty WatermarkTextProperty = BindableProperty.Create(nameof(WatermarkText), typeof(string), typeof(RadEntry), null, propertyChanged: (b, o, n) => ((RadEntry)b).Placeholder = (string)n);
        public static readonly BindableProperty WatermarkTextColorProperty = BindableProperty.Create(nameof(WatermarkTextColor), typeof(Color), typeof(RadEntry), Color.Default);
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(RadEntry), Color.Default);
        public static readonly BindableProperty FontFamilyProperty = BindableProperty.Create(nameof(FontFamily), typeof(string), typeof(RadEntry), null);
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(RadEntry), -1d);
        public static readonly BindableProperty FontAttributesProperty = BindableProperty.Create(nameof(FontAttributes), typeof(FontAttributes), typeof(RadEntry), FontAttributes.None);
        public static readonly BindableProperty HorizontalTextAlignmentProperty = BindableProperty.Create(nameof(HorizontalTextAlignment), typeof(TextAlignment), typeof(RadEntry), TextAlignment.Start);
        public static readonly BindableProperty VerticalTextAlignmentProperty = BindableProperty.Create(nameof(VerticalTextAlignment), typeof(TextAlignment), typeof(RadEntry), TextAlignment.Center);
        public static readonly BindableProperty KeyboardProperty = BindableProperty.Create(nameof(Keyboard), typeof(Keyboard), typeof(RadEntry), Keyboard.Default);
        public static readonly BindableProperty IsPasswordProperty = BindableProperty.Create(nameof(IsPassword), typeof(bool), typeof(RadEntry), false);
        public static readonly BindableProperty IsReadOnlyProperty = BindableProperty.Create(nameof(IsReadOnly), typeof(bool), typeof(RadEntry), false);
        public static readonly BindableProperty MaxLengthProperty = BindableProperty.Create(nameof(MaxLength), typeof(int), typeof(RadEntry), int.MaxValue);
        public static readonly BindableProperty CursorPositionProperty = BindableProperty.Create(nameof(CursorPosition), typeof(int), typeof(RadEntry), 0, BindingMode.TwoWay);
        /// <summary>
        /// BorderStyle is only stored: nothing in this stub draws its color, thickness or corner
        /// radius, whereas Telerik's RadEntry draws that border around the entry.
        /// </summary>
        public static readonly BindableProperty BorderStyleProperty = BindableProperty.Create(nameof(BorderStyle), typeof(BorderStyle), typeof(RadEntry), null);

        private readonly Entry _entry = new Entry();

        public RadEntry()
        {
            // The text goes both ways only where it differs: a two-way binding would hand back each text that Forms
            // queues while the view's text is being set (an amount re-formatted by its converter) and so swap them forever.
            _entry.TextChanged += (s, e) => { if (Text != e.NewTextValue) Text = e.NewTextValue; };
            _entry.SetBinding(Entry.PlaceholderProperty, new Binding(nameof(Placeholder), source: this));
            _entry.SetBinding(Entry.PlaceholderColorProperty, new Binding(nameof(WatermarkTextColor), source: this));
            _entry.SetBinding(Entry.TextColorProperty, new Binding(nameof(TextColor), source: this));
            _entry.SetBinding(Entry.FontFamilyProperty, new Binding(nameof(FontFamily), source: this));
            _entry.SetBinding(Entry.FontSizeProperty, new Binding(nameof(FontSize), source: this));
            _entry.SetBinding(Entry.FontAttributesProperty, new Binding(nameof(FontAttributes), source: this));
            _entry.SetBinding(Entry.HorizontalTextAlignmentProperty, new Binding(nameof(HorizontalTextAlignment), source: this));
            _entry.SetBinding(Entry.VerticalTextAlignmentProperty, new Binding(nameof(VerticalTextAlignment), source: this));
            _entry.SetBinding(Entry.KeyboardProperty, new Binding(nameof(Keyboard), source: this));
            _entry.SetBinding(Entry.IsPasswordProperty, new Binding(nameof(IsPassword), source: this));
            _entry.SetBinding(InputView.IsReadOnlyProperty, new Binding(nameof(IsReadOnly), source: this));
            _entry.SetBinding(InputView.MaxLengthProperty, new Binding(nameof(MaxLength), source: this));
            _entry.SetBinding(Entry.CursorPositionProperty, new Binding(nameof(CursorPosition), BindingMode.TwoWay, source: this));
            _entry.Focused += (s, e) => ((IElementController)this).SetValueFromRenderer(IsFocusedPropertyKey, true);
            _entry.Unfocused += (s, e) => ((IElementController)this).SetValueFromRenderer(IsFocusedPropertyKey, false);
            _entry.Completed += (s, e) => Completed?.Invoke(this, e);
            // The inner entry carries the same AutomationId, so a screen reader of the tree names it.
            PropertyChanged += (s, e) => { if (e.PropertyName == nameof(AutomationId) && _entry.AutomationId == null) _entry.AutomationId = AutomationId; };
            Content = _entry;
        }

        public event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler Completed;

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public string Placeholder { get => (string)GetValue(PlaceholderProperty); set => SetValue(PlaceholderProperty, value); }
        public string WatermarkText { get => (string)GetValue(WatermarkTextProperty); set => SetValue(WatermarkTextProperty, value); }
        public Color WatermarkTextColor { get => (Color)GetValue(WatermarkTextColorProperty); set => SetValue(WatermarkTextColorProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        public string FontFamily { get => (string)GetValue(FontFamilyProperty); set => SetValue(FontFamilyProperty, value); }
        [TypeConverter(typeof(FontSizeConverter))]
        public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }
        public FontAttributes FontAttributes { get => (FontAttributes)GetValue(FontAttributesProperty); set => SetValue(FontAttributesProperty, value); }
        public TextAlignment HorizontalTextAlignment { get => (TextAlignment)GetValue(HorizontalTextAlignmentProperty); set => SetValue(HorizontalTextAlignmentProperty, value); }
        public TextAlignment VerticalTextAlignment { get => (TextAlignment)GetValue(VerticalTextAlignmentProperty); set => SetValue(VerticalTextAlignmentProperty, value); }
        public Keyboard Keyboard { get => (Keyboard)GetValue(KeyboardProperty); set => SetValue(KeyboardProperty, value); }
        public bool IsPassword { get => (bool)GetValue(IsPasswordProperty); set => SetValue(IsPasswordProperty, value); }
        public bool IsReadOnly { get => (bool)GetValue(IsReadOnlyProperty); set => SetValue(IsReadOnlyProperty, value); }
        public int MaxLength { get => (int)GetValue(MaxLengthProperty); set => SetValue(MaxLengthProperty, value); }
        public int CursorPosition { get => (int)GetValue(CursorPositionProperty); set => SetValue(CursorPositionProperty, value); }
        public BorderStyle BorderStyle { get => (BorderStyle)GetValue(BorderStyleProperty); set => SetValue(BorderStyleProperty, value); }

        public new bool Focus() => _entry.Focus();

        public new void Unfocus() => _entry.Unfocus();
    }

    public class BorderStyle : BindableObject
    {
        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(BorderStyle), Color.Default);
        public static readonly BindableProperty BorderThicknessProperty = BindableProperty.Create(nameof(BorderThickness), typeof(Thickness), typeof(BorderStyle), default(Thickness));
        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(nameof(CornerRadius), typeof(Thickness), typeof(BorderStyle), default(Thickness));

        public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }
        public Thickness BorderThickness { get => (Thickness)GetValue(BorderThicknessProperty); set => SetValue(BorderThicknessProperty, value); }
        public Thickness CornerRadius { get => (Thickness)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }
    }
}
