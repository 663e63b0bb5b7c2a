/*
 * Shapes a RadEntry into a "MM/" month prefix like the plain Entry variant, but first filters the
 * new text down to digits and '/'. Empty results clear the field. A first digit above 1 is
 * zero-padded, a valid month gets "/", and deleting the slash drops the second digit. Every other
 * change writes the filtered text back, so letters never stay. Each write re-enters this handler
 * through TextChanged.
 */
using System;
using System.Linq;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Behaviors
{
    public class RadExpirationDateBehavior : Behavior<RadEntry>
    {
        
        protected override void OnAttachedTo(RadEntry bindable)
        {
            bindable.TextChanged += bindable_TextChanged;
        }

        private void bindable_TextChanged(object sender, TextChangedEventArgs e)
        {
            var oldTextValue = e.OldTextValue;
            var newTextValue = e.NewTextValue;
            // Example: "1a" becomes "1" before any further rule runs.
            newTextValue = !string.IsNullOrEmpty(newTextValue) ? string.Concat(newTextValue.Where(x => x == '/' || Char.IsDigit(x))) : newTextValue;
            
            // A null or fully filtered value is written as an empty string.
            if(string.IsNullOrEmpty(newTextValue))
            {
                ((RadEntry)sender).Text = string.Empty;
                return;
            }
            
            // && binds tighter than ||, so a null old value enters whatever the new length is.
            if (oldTextValue == null || oldTextValue.Length == 0 && newTextValue.Length == 1)
            {
                var newChar = newTextValue.Substring(0, 1);

                int.TryParse(newChar, out int num);

                // "5" becomes "05"; the re-entered event (old "5", new "05") then yields "05/".
                if (num > 1)
                {
                    ((RadEntry)sender).Text = "0" + newChar.ToString();
                    return;
                }
            }

            if (oldTextValue == null) return;

            switch (oldTextValue.Length)
            {
                //User typed something
                case 1 when newTextValue.Length == 2:
                {
                    // "1/" fails to parse and, like "13" or "00", restores the old text.
                    bool parsed = int.TryParse(newTextValue, out int value);

                    if (!parsed || value > 12 || value < 1)
                    {
                        ((RadEntry)sender).Text = oldTextValue;
                        return;
                    }

                    ((RadEntry)sender).Text = newTextValue + "/";
                    break;
                }
                //User deleted something
                case 3 when newTextValue.Length == 2:
                    ((RadEntry)sender).Text = newTextValue.Substring(0, 1);
                    break;
                // Writes the filtered text, so "05/2x" becomes "05/2".
                default:
                    ((RadEntry)sender).Text = newTextValue;
                    break;
            }
        }

        protected override void OnDetachingFrom(RadEntry bindable)
        {
            bindable.TextChanged -= bindable_TextChanged;
        }
    }
}
