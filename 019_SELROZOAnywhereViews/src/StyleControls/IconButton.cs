/*
 * Wraps one Xamarin.Forms Button in a ContentView and exposes its text, command, colours and
 * margin as bindable properties of the wrapper. The constructor binds each inner Button property
 * to the matching property of this control. Each binding names the property and uses this control
 * as its source. A value set or bound on the IconButton therefore reaches the inner button
 * whenever it changes.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.StyleControls
{
    /// <summary>
    /// A button that shows an icon glyph (ButtonText) and runs Command with CommandParameter when tapped.
    /// </summary>
    public class IconButton : ContentView
    {
        /// <summary>
        /// The default is an empty string, so the inner button shows no glyph until ButtonText is
        /// set.
        /// </summary>
        public static readonly BindableProperty ButtonTextProperty =
            BindableProperty.Create(nameof(ButtonText), typeof(string), typeof(IconButton), string.Empty);

        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(IconButton), null);

        public static readonly BindableProperty CommandParameterProperty =
            BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(IconButton), null);

        public static readonly BindableProperty ButtonBackgroundColorProperty =
            BindableProperty.Create(nameof(ButtonBackgroundColor), typeof(Color), typeof(IconButton), Color.Transparent);

        /// <summary>
        /// The border width is fixed at 1 in the constructor, so this transparent default keeps the
        /// border invisible until a colour is given.
        /// </summary>
        public static readonly BindableProperty ButtonBorderColorProperty =
            BindableProperty.Create(nameof(ButtonBorderColor), typeof(Color), typeof(IconButton), Color.Transparent);

        /// <summary>
        /// Color.Default leaves the platform's own text colour in place.
        /// </summary>
        public static readonly BindableProperty ButtonTextColorProperty =
            BindableProperty.Create(nameof(ButtonTextColor), typeof(Color), typeof(IconButton), Color.Default);

        /// <summary>
        /// This is the inner button's margin inside the ContentView, separate from the IconButton's
        /// own Margin.
        /// </summary>
        public static readonly BindableProperty ButtonMarginProperty =
            BindableProperty.Create(nameof(ButtonMargin), typeof(Thickness), typeof(IconButton), default(Thickness));

        public IconButton()
        {
            // The border width has no bindable property, so every IconButton uses 1.
            var button = new Button { BorderWidth = 1 };
            // The path comes from nameof, so renaming a wrapper property keeps the binding path in
            // step.
            button.SetBinding(Button.TextProperty, new Binding(nameof(ButtonText), source: this));
            button.SetBinding(Button.CommandProperty, new Binding(nameof(Command), source: this));
            button.SetBinding(Button.CommandParameterProperty, new Binding(nameof(CommandParameter), source: this));
            // BackgroundColorProperty and MarginProperty are the inherited VisualElement and View
            // fields. They are set on the inner button, so the IconButton's own BackgroundColor
            // and Margin are left alone.
            button.SetBinding(BackgroundColorProperty, new Binding(nameof(ButtonBackgroundColor), source: this));
            button.SetBinding(Button.BorderColorProperty, new Binding(nameof(ButtonBorderColor), source: this));
            button.SetBinding(Button.TextColorProperty, new Binding(nameof(ButtonTextColor), source: this));
            button.SetBinding(MarginProperty, new Binding(nameof(ButtonMargin), source: this));
            Content = button;
        }

        /// <summary>
        /// Bindings set the BindableProperty directly and skip these wrappers, so any logic added
        /// to a setter would not run for bound values.
        /// </summary>
        public string ButtonText { get => (string)GetValue(ButtonTextProperty); set => SetValue(ButtonTextProperty, value); }

        public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }

        public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }

        public Color ButtonBackgroundColor { get => (Color)GetValue(ButtonBackgroundColorProperty); set => SetValue(ButtonBackgroundColorProperty, value); }

        public Color ButtonBorderColor { get => (Color)GetValue(ButtonBorderColorProperty); set => SetValue(ButtonBorderColorProperty, value); }

        public Color ButtonTextColor { get => (Color)GetValue(ButtonTextColorProperty); set => SetValue(ButtonTextColorProperty, value); }

        public Thickness ButtonMargin { get => (Thickness)GetValue(ButtonMarginProperty); set => SetValue(ButtonMarginProperty, value); }
    }
}
