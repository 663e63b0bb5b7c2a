/*
 * A Xamarin.Forms control, backed by XAML that supplies TheEntry, TheStack and TheWatermark, that
 * switches between a watermark label and an entry stack depending on text and focus.
 * Bindable-property callbacks do the work: Text applies a case transform and toggles visibility,
 * EntryMask reconfigures the entry's behaviors, keyboard and max length, and IsReceiptEnabled
 * together with IsEntry decides whether a tap gesture is attached. Focus events and the tap
 * gesture share Entry_Focus for the visibility switch. Email and PhoneNumber masks pin the stack
 * visible, so the Text and focus paths skip their toggling for those masks.
 */
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Views.Behaviors;
using System;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.StyleControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReceiptSelection
    {
        /// <summary>
        /// Two-way by default, so a transformed value written back inside the callback also flows
        /// back to the bound source.
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.Create(
           propertyName: "Text",
           returnType: typeof(string),
           declaringType: typeof(ReceiptSelection),
           defaultValue: string.Empty,
           defaultBindingMode: BindingMode.TwoWay,
           propertyChanged: (b, o, n) =>
           {
               var control = b as ReceiptSelection;
               if (control == null) return;
               var newValue = n?.ToString();
               // Writing control.Text re-enters this callback with the transformed value; e.g.
               // "AbC" under Lowercase sets "abc", and the second pass writes the same "abc"
               // again. Default leaves the text as typed.
               switch (control.TextTransform)
               {
                   case TextTransform.Lowercase:
                       control.Text = newValue?.ToLower();
                       break;
                   case TextTransform.Uppercase:
                       control.Text = newValue?.ToUpper();
                       break;
               }

               // These masks keep the stack permanently shown (see the EntryMask callback), so
               // text changes must not hide it.
               if (control.EntryMask == EntryMask.Email ||
                   control.EntryMask == EntryMask.PhoneNumber) return;
               // Exactly one of stack and watermark is visible: the watermark only while the text
               // is null or empty.
               control.TheStack.IsVisible = !string.IsNullOrEmpty(newValue);
               control.TheWatermark.IsVisible = string.IsNullOrEmpty(newValue);
           });

        public static readonly BindableProperty IsReceiptEnabledProperty = BindableProperty.Create(
            propertyName: "IsReceiptEnabled",
            returnType: typeof(bool),
            declaringType: typeof(ReceiptSelection),
            propertyChanged: (b, o, n) =>
            {
                var control = b as ReceiptSelection;
                // The new value is round-tripped through its string form, so only a real bool
                // proceeds; anything else leaves the gestures untouched.
                if (control == null || !bool.TryParse(n?.ToString(), out var val)) return;
                // Existing gestures are cleared first so toggling the flag repeatedly never stacks
                // up tap recognizers.
                RemoveGesture(control);
                // A tap gesture exists only while both IsReceiptEnabled and IsEntry are true; the
                // IsEntry callback below applies the same rule from the other side.
                if (val && control.IsEntry)
                    AddGesture(control);
            });

        public static readonly BindableProperty IsEntryProperty = BindableProperty.Create(
            propertyName: "IsEntry",
            returnType: typeof(bool),
            declaringType: typeof(ReceiptSelection),
            propertyChanged: (b, o, n) =>
            {
                var control = b as ReceiptSelection;
                if (control == null || !bool.TryParse(n?.ToString(), out var val)) return;
                RemoveGesture(control);
                if (val && control.IsReceiptEnabled)
                    AddGesture(control);
            });

        public static readonly BindableProperty TextTransformProperty = BindableProperty.Create(
           propertyName: "TextTransform",
           returnType: typeof(TextTransform),
           declaringType: typeof(Entry),
           defaultValue: TextTransform.Default);

        public static readonly BindableProperty IconProperty = BindableProperty.Create(
           propertyName: "Icon",
           returnType: typeof(string),
           declaringType: typeof(ReceiptSelection));

        public static readonly BindableProperty IconFontFamilyProperty = BindableProperty.Create(
           propertyName: "IconFontFamily",
           returnType: typeof(string),
           declaringType: typeof(ReceiptSelection),
           defaultValue: "FontAwesomeRegular");

        public static readonly BindableProperty WatermarkTextProperty = BindableProperty.Create(
           propertyName: "WatermarkText",
           returnType: typeof(string),
           declaringType: typeof(ReceiptSelection),
           defaultValue: string.Empty);

        public static readonly BindableProperty ButtonTextProperty = BindableProperty.Create(
           propertyName: "ButtonText",
           returnType: typeof(string),
           declaringType: typeof(ReceiptSelection),
           defaultValue: string.Empty);

        public static readonly BindableProperty IsValidProperty = BindableProperty.Create(
           propertyName: "IsValid",
           returnType: typeof(bool),
           declaringType: typeof(ReceiptSelection),
           defaultValue: true);

        public static readonly BindableProperty CommandProperty = BindableProperty.Create(
           propertyName: "Command",
           returnType: typeof(ICommand),
           declaringType: typeof(ReceiptSelection));

        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(
           propertyName: "CommandParameter",
           returnType: typeof(object),
           declaringType: typeof(ReceiptSelection));
        /// <summary>
        /// Each change starts from a clean entry: behaviors cleared, default keyboard and the max
        /// length captured at construction, then the chosen mask layers its own settings on top.
        /// </summary>
        public static readonly BindableProperty EntryMaskProperty = BindableProperty.Create(
           propertyName: "EntryMask",
           returnType: typeof(EntryMask),
           declaringType: typeof(ReceiptSelection),
           defaultValue: EntryMask.None,
           propertyChanged: (b, o, n) =>
           {
               var control = b as ReceiptSelection;
               if (!(control is {} && n is EntryMask value))
                   return;
               control.TheEntry?.Behaviors?.Clear();
               control.TheEntry.Keyboard = Keyboard.Default;
               // Restores the XAML-defined limit, so a switch from ExpirationDate (5) to None is
               // not left capped at 5.
               control.TheEntry.MaxLength = control._defaultMaxLength;
               switch (value)
               {
                   case EntryMask.None:
                       control.TheEntry.Keyboard = Keyboard.Default;
                       // Unlike the other cases, None re-evaluates visibility from the current
                       // Text, undoing the forced-visible stack left by Email or PhoneNumber.
                       control.TheStack.IsVisible = !string.IsNullOrEmpty(control.Text);
                       control.TheWatermark.IsVisible = string.IsNullOrEmpty(control.Text);
                       break;
                   case EntryMask.Decimal:
                       control.TheEntry.Keyboard = Keyboard.Numeric;
                       break;
                   case EntryMask.PhoneNumber:
                       AddBehavior(control, new RadPhoneNumberMaskBehavior());
                       control.TheEntry.Keyboard = Keyboard.Telephone;
                       // PhoneNumber and Email put their sample format into the entry's own
                       // watermark and keep the stack shown, replacing the separate watermark
                       // label.
                       control.TheEntry.WatermarkText = "(555) 555-5555";
                       control.TheStack.IsVisible = true;
                       control.TheWatermark.IsVisible = false;
                       break;
                   case EntryMask.Email:
                       control.TheEntry.WatermarkText = "example@example.com";
                       control.TheStack.IsVisible = true;
                       control.TheWatermark.IsVisible = false;
                       break;
                   case EntryMask.CreditCard:
                       AddBehavior(control, new RadCreditCardBehavior());
                       control.TheEntry.Keyboard = Keyboard.Numeric;
                       break;
                   case EntryMask.ZipCode:
                       AddBehavior(control, new RadZipCodeBehavior());
                       break;
                   case EntryMask.ExpirationDate:
                       AddBehavior(control, new RadExpirationDateBehavior());
                       control.TheEntry.Keyboard = Keyboard.Numeric;
                       // Five characters fits a month/year pair with a separator, e.g. "12/27".
                       control.TheEntry.MaxLength = 5;
                       break;
                   case EntryMask.Ccv:
                       control.TheEntry.Keyboard = Keyboard.Numeric;
                       control.TheEntry.MaxLength = 3;
                       break;
                   case EntryMask.CheckAccountNumber:
                       control.TheEntry.Keyboard = Keyboard.Numeric;
                       control.TheEntry.MaxLength = 4;
                       break;
                   case EntryMask.CheckRoutingNumber:
                       // No behavior, keyboard or length change here, so the entry keeps the
                       // defaults restored above.
                       break;
               }
           });

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }
        
        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }
        public bool IsEntry
        {
            get => (bool)GetValue(IsEntryProperty);
            set => SetValue(IsEntryProperty, value);
        }
        public string Icon
        {
            get => (string)GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }
        public string IconFontFamily
        {
            get => (string)GetValue(IconFontFamilyProperty);
            set => SetValue(IconFontFamilyProperty, value);
        }

        public TextTransform TextTransform
        {
            get => (TextTransform)GetValue(TextTransformProperty);
            set => SetValue(TextTransformProperty, value);
        }

        public string WatermarkText
        {
            get => (string)GetValue(WatermarkTextProperty);
            set => SetValue(WatermarkTextProperty, value);
        }

        public bool IsReceiptEnabled
        {
            get => (bool)GetValue(IsReceiptEnabledProperty);
            set => SetValue(IsReceiptEnabledProperty, value);
        }

        public string ButtonText
        {
            get => (string)GetValue(ButtonTextProperty);
            set => SetValue(ButtonTextProperty, value);
        } 
        public bool IsValid
        {
            get => (bool)GetValue(IsValidProperty);
            set => SetValue(IsValidProperty, value);
        }

        public EntryMask EntryMask
        {
            get => (EntryMask)GetValue(EntryMaskProperty);
            set => SetValue(EntryMaskProperty, value);
        }

        /// <summary>
        /// Captured once in the constructor after the XAML is loaded; the EntryMask callback resets
        /// TheEntry.MaxLength to it.
        /// </summary>
        private readonly int _defaultMaxLength;

        public ReceiptSelection()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because TheEntry does not exist before it and its
            // XAML max length is what gets remembered.
            _defaultMaxLength = TheEntry.MaxLength;

            // Focus and unfocus share one handler, which branches on FocusEventArgs.IsFocused.
            TheEntry.Focused += Entry_Focus;
            TheEntry.Unfocused += Entry_Focus;
        }

        private static void RemoveBehavior(ReceiptSelection e, Behavior b)
        {
            if (b == null || !e.TheEntry?.Behaviors?.All(x => x.GetType() != b.GetType()) == true) return;
            var index = e.TheEntry.Behaviors.IndexOf(b);
            e.TheEntry.Behaviors.RemoveAt(index);
        }
        /// <summary>
        /// Skips the add when a behavior of the same type is already attached, so the entry holds
        /// at most one behavior per type.
        /// </summary>
        private static void AddBehavior(ReceiptSelection e, Behavior b)
        {
            if (e.TheEntry.Behaviors.Any(x => x.GetType() == b.GetType())) return;
            e.TheEntry.Behaviors.Add(b);
        }
        
        /// <summary>
        /// While focused the stack shows and the watermark hides; on unfocus the watermark returns
        /// only if the entry is still empty. Email and PhoneNumber keep the stack shown, so they
        /// are skipped.
        /// </summary>
        private void Entry_Focus(object sender, FocusEventArgs e)
        {
            if (EntryMask == EntryMask.Email || EntryMask == EntryMask.PhoneNumber) return;
            if (e.IsFocused)
            {
                TheStack.IsVisible = true;
                TheWatermark.IsVisible = false;
            }
            else
            {
                // Reads TheEntry.Text rather than the Text property, so the decision reflects what
                // the entry currently holds.
                TheStack.IsVisible = !string.IsNullOrEmpty(TheEntry.Text);
                TheWatermark.IsVisible = string.IsNullOrEmpty(TheEntry.Text);
            }
        }
        /// <summary>
        /// The tap recognizer is attached to the whole control, so tapping anywhere on it moves
        /// focus into TheEntry.
        /// </summary>
        private static void AddGesture(ReceiptSelection e)
        {
            e.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() =>
                {
                    // IsEnabled and IsEntry are checked at tap time, so a tap after either becomes
                    // false does nothing even if the recognizer is still attached.
                    if (!e.IsEnabled || !e.IsEntry) return;
                    if (Device.RuntimePlatform == Device.Android)
                    {
                        // On Android the focus handler is invoked directly with a synthesized
                        // focused event before Focus() is requested, so the stack is shown and the
                        // watermark hidden first.
                        e.Entry_Focus(e.TheEntry, new FocusEventArgs(e.TheEntry, true));
                        e.TheEntry.Focus();
                    }
                    else
                    {
                        e.TheEntry.Focus();
                    }
                })
            });
        }
        /// <summary>
        /// Clears every gesture recognizer on the control, including any attached elsewhere, not
        /// just the one from AddGesture.
        /// </summary>
        private static void RemoveGesture(ReceiptSelection e) => e.GestureRecognizers.Clear();
    }
}
