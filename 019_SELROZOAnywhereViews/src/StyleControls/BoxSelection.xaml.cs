/*
 * A tappable bordered box that shows bindable text in a bindable colour and flips a bindable
 * selected flag on each tap. The XAML markup built by InitializeComponent presumably binds to Text
 * and TextColor, while IsSelected flows back to bound sources through its two-way binding.
 */
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.StyleControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BoxSelection : RadBorder
    {
        /// <summary>
        /// Defaults to an empty string, so an unbound box shows no text.
        /// </summary>
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(
                "Text",
                typeof(string),
                typeof(BoxSelection),
                string.Empty,
                BindingMode.OneWay);
        /// <summary>
        /// Defaults to black.
        /// </summary>
        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(
                "TextColor",
                typeof(Color),
                typeof(BoxSelection),
                Color.Black,
                BindingMode.OneWay);
        /// <summary>
        /// Two-way binding sends each tap's toggled value back to the bound source.
        /// </summary>
        public static readonly BindableProperty IsSelectedProperty =
            BindableProperty.Create(
                "IsSelected",
                typeof(bool),
                typeof(BoxSelection),
                false,
                BindingMode.TwoWay);
        public string Text
        {
            get
            {
                return (string)GetValue(TextProperty);
            }

            set
            {
                SetValue(TextProperty, value);
            }
        }
        public Color TextColor
        {
            get
            {
                return (Color)GetValue(TextColorProperty);
            }

            set
            {
                SetValue(TextColorProperty, value);
            }
        }
        public bool IsSelected
        {
            get
            {
                return (bool)GetValue(IsSelectedProperty);
            }

            set
            {
                SetValue(IsSelectedProperty, value);
            }
        }
        public BoxSelection()
        {
            InitializeComponent();
            // The tap recognizer is attached once per instance, after the XAML content is built.
            GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(() =>
                {
                    // Each tap inverts the flag: false becomes true, true becomes false.
                    IsSelected = !IsSelected;
                    // Raises an explicit change notification for IsSelected after the toggle.
                    OnPropertyChanged(IsSelectedProperty.PropertyName);
                }),
            });
        }
    }
}
