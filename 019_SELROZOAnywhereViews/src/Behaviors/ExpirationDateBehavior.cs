/*
 * Shapes an Entry into a "MM/" month prefix as the user types. A first digit above 1 is padded
 * with a leading zero, a valid two-digit month gets "/" appended, an invalid one is reverted, and
 * deleting the slash also removes the month's second digit. Each write to Text raises TextChanged
 * again and re-enters this handler.
 */
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Behaviors
{
    public class ExpirationDateBehavior : Behavior<Entry>
    {
        protected override void OnAttachedTo(Entry bindable)
        {
            bindable.TextChanged += bindable_TextChanged;
        }

        private void bindable_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.NewTextValue)) return;

            // && binds tighter than ||, so a null old value enters whatever the new length is.
            if (e.OldTextValue == null || e.OldTextValue.Length == 0 && e.NewTextValue.Length == 1)
            {
                var newChar = e.NewTextValue.Substring(0, 1);

                // A non-digit parses to 0 and is kept unpadded.
                int.TryParse(newChar, out int num);

                if (num > 1)
                {
                    (sender as Entry).Text = "0" + newChar.ToString();
                    return;
                }
            }

            if (e.OldTextValue == null) return;

            //User typed something
            if (e.OldTextValue.Length == 1 && e.NewTextValue.Length == 2)
            {
                // "13", "00" or a non-numeric pair parse outside 1 to 12 and restore the single
                // old character.
                int.TryParse(e.NewTextValue, out int value);

                if (value > 12 || value < 1)
                {
                    (sender as Entry).Text = e.OldTextValue;
                    return;
                }

                (sender as Entry).Text = e.NewTextValue + "/";
            }

            //User deleted something
            if (e.OldTextValue.Length == 3 && e.NewTextValue.Length == 2)
            {
                (sender as Entry).Text = e.NewTextValue.Substring(0, 1);
            }
        }

        protected override void OnDetachingFrom(Entry bindable)
        {
            bindable.TextChanged -= bindable_TextChanged;
        }
    }
}
