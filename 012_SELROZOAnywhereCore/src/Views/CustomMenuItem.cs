/*
 * Xamarin.Forms menu item with an enum-typed MenuType and hidden, visible, icon and sequence
 * values, all stored as bindable properties so XAML or bindings can set them. Each CLR property
 * reads and writes through GetValue and SetValue on its static BindableProperty.
 */
using SELROZO.Anywhere.Core.Interfaces;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Core.Views
{
    public class CustomMenuItem<TEnum> : MenuItem, ICustomSequenceItem, ICustomItem where TEnum : struct
    {
        public static readonly BindableProperty MenuTypeProperty = BindableProperty.Create("MenuType", typeof(TEnum), typeof(CustomMenuItem<TEnum>), null);
        public static readonly BindableProperty IsHiddenProperty = BindableProperty.Create("IsHidden", typeof(bool), typeof(CustomMenuItem<TEnum>), false);

        public static BindableProperty IsVisibleProperty = BindableProperty.Create("IsVisible", typeof(bool), typeof(CustomMenuItem<TEnum>), true, BindingMode.OneWay,
            propertyChanged: OnIsVisibleChanged);

        public static BindableProperty FontIconProperty = BindableProperty.Create("FontIcon", typeof(string), typeof(CustomMenuItem<TEnum>), "");

        /// <summary>
        /// Sequence defaults to 0, so items that never set it all share that value.
        /// </summary>
        public static readonly BindableProperty SequenceProperty = BindableProperty.Create("Sequence", typeof(int), typeof(CustomMenuItem<TEnum>), default(int));
        public CustomMenuItem()
        {
            // Calls the visibility callback once with the current value, because a
            // property-changed callback is not raised for a property's default value.
            InitVisibility();
        }

        public bool IsHidden
        {
            get => (bool)GetValue(IsHiddenProperty);
            set => SetValue(IsHiddenProperty, value);
        }

        public int Sequence
        {
            get => (int)GetValue(SequenceProperty);
            set => SetValue(SequenceProperty, value);
        }

        public TEnum MenuType
        {
            get => (TEnum)GetValue(MenuTypeProperty);
            set => SetValue(MenuTypeProperty, value);
        }

        public void SetType(object val)
        {
            // This is an unboxing cast, so val must be a boxed TEnum. Any other type throws
            // InvalidCastException, and null throws NullReferenceException.
            MenuType = (TEnum)val;
        }


        public bool IsVisible
        {
            get => (bool)GetValue(IsVisibleProperty);
            set => SetValue(IsVisibleProperty, value);
        }

        public string FontIcon
        {
            get => (string)GetValue(FontIconProperty);
            set => SetValue(FontIconProperty, value);
        }

        private void InitVisibility()
        {
            OnIsVisibleChanged(this, false, IsVisible);
        }

        private static void OnIsVisibleChanged(BindableObject bindable, object oldValue, object newValue)
        {
        }
    }
}
