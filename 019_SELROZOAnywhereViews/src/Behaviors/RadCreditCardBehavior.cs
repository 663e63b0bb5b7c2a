/*
 * Spaces out card-number digits in a RadEntry while typing. An edit whose first or last character
 * is neither a digit nor a space is reverted. Separator spaces are then inserted or removed at
 * fixed positions: indexes 4, 9 and 14 (4-4-4-4) normally, or 4 and 11 (4-6-5) when the text
 * starts with 34 or 37.
 */
using System;
using System.Text.RegularExpressions;
using Telerik.XamarinForms.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Behaviors
{
    public class RadCreditCardBehavior : Behavior<RadEntry>
    {
        /// <summary>
        /// Matches text beginning "34" or "37" and selects the 4-6-5 grouping.
        /// </summary>
        readonly Regex _amex = new Regex("^3[47]");

        protected override void OnAttachedTo(RadEntry bindable)
        {
            bindable.TextChanged += Bindable_TextChanged;
        }

        private void Bindable_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Null values on either side, such as the first change from an unset Text, are ignored
            // without formatting.
            if (e.OldTextValue == null || e.NewTextValue == null)
            {
                return;
            }

            if (e.NewTextValue?.Length == 0) //backspace of 1 char
            {
                return;
            }

            var entry = (RadEntry)sender;

            // If typed character is not space or a Number return old text and stop the process!
            if (e.NewTextValue?.Length == 1 && e.NewTextValue[0] != ' ' && !char.IsDigit(e.NewTextValue[0]))
            {
                entry.Text = e.OldTextValue;
                return;
            }

            // Checks the last character of longer text, so "1234a" reverts to "1234".
            if (e.NewTextValue?.Length != 1 && e.NewTextValue?[e.NewTextValue.Length - 1] != ' ' && !char.IsDigit(e.NewTextValue[e.NewTextValue.Length - 1]))
            {
                entry.Text = e.OldTextValue;
                return;
            }

            // Example: old "1234" with new "12345" gives "1234 5". Backspacing "1234 " to "1234"
            // gives "123", removing the digit before the space as well. Other transitions yield
            // the current text unchanged.
            var str = !_amex.IsMatch(e.NewTextValue)
                ? e.OldTextValue.Length switch
                {
                    4 when e.NewTextValue.Length == 5 => e.NewTextValue.Insert(4, " "),
                    5 when e.NewTextValue.Length == 4 => e.NewTextValue.Substring(0, 3 - 0),
                    9 when e.NewTextValue.Length == 10 => e.NewTextValue.Insert(9, " "),
                    10 when e.NewTextValue.Length == 9 => e.NewTextValue.Substring(0, 8 - 0),
                    14 when e.NewTextValue.Length == 15 => e.NewTextValue.Insert(14, " "),
                    15 when e.NewTextValue.Length == 14 => e.NewTextValue.Substring(0, 13 - 0),
                    _ => entry.Text
                }
                : e.OldTextValue.Length switch
                {
                    4 when e.NewTextValue.Length == 5 => e.NewTextValue.Insert(4, " "),
                    5 when e.NewTextValue.Length == 4 => e.NewTextValue.Substring(0, 3 - 0),
                    11 when e.NewTextValue.Length == 12 => e.NewTextValue.Insert(11, " "),

                    _ => entry.Text
                };

            // Writes only when the result differs, so the TextChanged raised by the write falls to
            // the default case and does not loop.
            if (!(str?.Equals(entry.Text) ?? true))
            {
                entry.Text = str;
            }
        }

        protected override void OnDetachingFrom(RadEntry bindable)
        {
            bindable.TextChanged -= Bindable_TextChanged;
        }
    }
}
