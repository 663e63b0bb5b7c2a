/*
 * Extends the Xamarin.Forms Picker with bindable settings for a border, an image, a clear button
 * and the placeholder color, plus a way to clear the selection. Within this class those four
 * values are only stored and exposed; nothing here acts on them.
 */
using Xamarin.Forms;

namespace SELROZO.Anywhere.Common.Controls
{
    public class BindablePicker : Picker
    {
        public static readonly BindableProperty HasBorderProperty = BindableProperty.Create(
            propertyName: "HasBorder",
            returnType: typeof(bool),
            declaringType: typeof(BindablePicker),
            defaultValue: true,
            defaultBindingMode: BindingMode.OneWay);

        public static readonly BindableProperty ImageProperty = BindableProperty.Create(
            propertyName: "Image",
            returnType: typeof(string),
            declaringType: typeof(BindablePicker),
            defaultValue: string.Empty,
            defaultBindingMode: BindingMode.OneWay);

        public static readonly BindableProperty AddClearButtonProperty = BindableProperty.Create(
            propertyName: "AddClearButton",
            returnType: typeof(bool),
            declaringType: typeof(BindablePicker),
            defaultValue: false,
            defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// PlaceholderColor binds two-way by default, unlike the other properties here.
        /// </summary>
        public static BindableProperty PlaceholderColorProperty = BindableProperty.Create(
            propertyName: "PlaceholderColor",
            returnType: typeof(Color),
            declaringType: typeof(BindablePicker),
            defaultValue: Color.Default,
            defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// The change callback copies the new value into the picker's AutomationId only while that
        /// id is null or empty. The first non-empty value therefore sticks, and later changes are
        /// ignored.
        /// </summary>
        public static readonly BindableProperty AutomationIdProperty = BindableProperty.Create(
            propertyName: "AutomationIdProperty",
            returnType: typeof(string),
            declaringType: typeof(BindablePicker),
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: (bindable, oldvalue, newvalue) =>
            {
                var picker = bindable as BindablePicker;

                if (picker != null && string.IsNullOrEmpty(picker.AutomationId))
                {
                    picker.AutomationId = newvalue as string;
                }
            });
        

        public string Image
        {
            get { return (string)GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }

        /// <summary>
        /// HasBorder reads true until a caller sets it otherwise.
        /// </summary>
        public bool HasBorder
        {
            get { return (bool)GetValue(HasBorderProperty); }
            set { SetValue(HasBorderProperty, value); }
        }

        public Color PlaceholderColor
        {
            get => (Color)GetValue(PlaceholderColorProperty);
            set => SetValue(PlaceholderColorProperty, value);
        }

        public bool AddClearButton
        {
            get => (bool)GetValue(AddClearButtonProperty);
            set => SetValue(AddClearButtonProperty, value);
        }
        
        public BindablePicker() : base()
        {

        }

        public void ClearSelected()
        {
            // Clears the selection by setting SelectedItem to null; the items themselves are left
            // as they are.
            SelectedItem = null;
        }
    }
}
