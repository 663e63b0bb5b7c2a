// The part of Entry that no file held: its constructor (it loads Entry.xaml), the CLR wrappers of its bindable
// properties, and AddBehavior/RemoveBehavior, which the EntryMask and IsCanada callbacks call.
using System.Windows.Input;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Enums;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.StyleControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Entry
    {
        /// <summary>
        /// Does nothing beyond InitializeComponent; all other state lives in the bindable
        /// properties below.
        /// </summary>
        public Entry()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wrappers read and write through GetValue and SetValue, so bindings, styles and these
        /// setters share one stored value and trigger the same change callbacks. Value-type getters
        /// such as MaxLength and IconFontSize unbox, and throw if the stored value is null.
        /// </summary>
        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }

        public string ErrorText { get => (string)GetValue(ErrorTextProperty); set => SetValue(ErrorTextProperty, value); }

        public TextTransform TextTransform { get => (TextTransform)GetValue(TextTransformProperty); set => SetValue(TextTransformProperty, value); }

        public string Icon { get => (string)GetValue(IconProperty); set => SetValue(IconProperty, value); }

        public int MaxLength { get => (int)GetValue(MaxLengthProperty); set => SetValue(MaxLengthProperty, value); }

        public string IconFontFamily { get => (string)GetValue(IconFontFamilyProperty); set => SetValue(IconFontFamilyProperty, value); }

        public double IconFontSize { get => (double)GetValue(IconFontSizeProperty); set => SetValue(IconFontSizeProperty, value); }

        public IconPosition IconPosition { get => (IconPosition)GetValue(IconPositionProperty); set => SetValue(IconPositionProperty, value); }

        public Color IconColor { get => (Color)GetValue(IconColorProperty); set => SetValue(IconColorProperty, value); }

        public ICommand IconTapCommand { get => (ICommand)GetValue(IconTapCommandProperty); set => SetValue(IconTapCommandProperty, value); }

        public string WatermarkText { get => (string)GetValue(WatermarkTextProperty); set => SetValue(WatermarkTextProperty, value); }

        public Color WatermarkTextColor { get => (Color)GetValue(WatermarkTextColorProperty); set => SetValue(WatermarkTextColorProperty, value); }

        public bool IsPassword { get => (bool)GetValue(IsPasswordProperty); set => SetValue(IsPasswordProperty, value); }

        public bool IsCanada { get => (bool)GetValue(IsCanadaProperty); set => SetValue(IsCanadaProperty, value); }

        public bool IsValid { get => (bool)GetValue(IsValidProperty); set => SetValue(IsValidProperty, value); }

        /// <summary>
        /// The new modifier hides VisualElement.IsEnabled. Code holding this control as a
        /// VisualElement or View reads and writes the inherited property, not this one.
        /// </summary>
        public new bool IsEnabled { get => (bool)GetValue(IsEnabledProperty); set => SetValue(IsEnabledProperty, value); }

        public Keyboard Keyboard { get => (Keyboard)GetValue(KeyboardProperty); set => SetValue(KeyboardProperty, value); }

        public EntryMask EntryMask { get => (EntryMask)GetValue(EntryMaskProperty); set => SetValue(EntryMaskProperty, value); }

        /// <summary>
        /// Static so a static property-changed callback can pass the owning Entry. A null behavior
        /// is ignored, and while TheEntry is null the call does nothing, so the behavior is not
        /// attached.
        /// </summary>
        private static void AddBehavior(Entry entry, Behavior behavior)
        {
            if (behavior != null)
            {
                entry.TheEntry?.Behaviors.Add(behavior);
            }
        }

        /// <summary>
        /// Removes the given instance only, so the caller must pass the same Behavior object that
        /// was added; removing one that isn't attached does nothing.
        /// </summary>
        private static void RemoveBehavior(Entry entry, Behavior behavior)
        {
            if (behavior != null)
            {
                entry.TheEntry?.Behaviors.Remove(behavior);
            }
        }
    }
}
