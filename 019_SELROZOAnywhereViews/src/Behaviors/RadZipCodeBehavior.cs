/*
 * Formats postal codes typed into a RadEntry, with the format chosen by the bindable IsCanada
 * flag. Canadian codes get a space after the third character while typing and lose it on
 * backspace, and other codes are cut down to at most five digits. The handler writes back to Text,
 * which raises TextChanged again, so each branch has to settle on its own output.
 */
using System.Linq;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Behaviors
{
    public class RadZipCodeBehavior : Behavior<RadEntry>
    {
        public static readonly BindableProperty IsCanadaProperty = BindableProperty
            .Create(
                propertyName: "IsCanada",
                returnType: typeof(bool),
                declaringType: typeof(RadZipCodeBehavior),
                defaultValue: false);

        public bool IsCanada
        {
            get => (bool)GetValue(IsCanadaProperty);
            set => SetValue(IsCanadaProperty, value);
        }

        protected override void OnAttachedTo(RadEntry bindable)
        {
            bindable.TextChanged += Bindable_TextChanged;
        }

        private void Bindable_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!(sender is RadEntry existingEntry)) return;

            // When false, digits alone are kept and cut to five, so "12a345 6" becomes "12345".
            if (IsCanada)
            {
                if (e.NewTextValue.Length > 3)
                {
                    // Growing text with no space yet gets one at index 3, so "K1A0" becomes "K1A
                    // 0".
                    if ((e.OldTextValue?.Length ?? 0) < e.NewTextValue.Length && !existingEntry.Text.Contains(" "))
                    {
                        existingEntry.Text = e.NewTextValue.Insert(3, " ");
                    }

                    // Deleting below five characters drops the space: "K1A 0" backspaced to "K1A "
                    // becomes "K1A", so the next keystroke puts the space back.
                    if ((e.OldTextValue?.Length ?? 0) > e.NewTextValue.Length && e.NewTextValue.Length < 5)
                    {
                        existingEntry.Text = e.NewTextValue.Replace(" ", "");
                    }
                }
            }
            else
            {
                // first remove anything that's not a digit
                var numericText = new string(e.NewTextValue.Where(char.IsDigit).ToArray());

                // then remove spaces
                // then remove everything past the 5th character
                existingEntry.Text = numericText.Length > 5 ? numericText.Replace(" ", "").Substring(0, 5) : numericText;
            }
        }

        protected override void OnDetachingFrom(RadEntry bindable)
        {
            bindable.TextChanged -= Bindable_TextChanged;
        }
    }
}
