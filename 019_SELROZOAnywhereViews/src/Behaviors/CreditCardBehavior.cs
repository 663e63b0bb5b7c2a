/*
 * Spaces a card number into groups of four while it is typed into an Entry. Each TextChanged event
 * compares the old and new lengths, and only a change of one character at the fourth, ninth or
 * fourteenth position triggers a rewrite.
 */
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Behaviors
{
    public class CreditCardBehavior : Behavior<Entry>
    {
        protected override void OnAttachedTo(Entry bindable)
        {
            bindable.TextChanged += bindable_TextChanged;
        }

        void bindable_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Skips changes where either value is null.
            if ((e.OldTextValue == null || e.NewTextValue == null))
            {
                return;
            }
            // Typing a fifth character inserts a separator, so "12345" becomes "1234 5". The
            // resulting change goes from 5 to 6 characters, which matches no rule.
            if (e.OldTextValue.Length == 4 && e.NewTextValue.Length == 5)
            {
                ((Entry)sender).Text = e.NewTextValue.Insert(4, " ");

            }
            // Deleting the separator from "1234 " gives "1234", which is cut to "123", so the
            // digit before the separator goes as well.
            if (e.OldTextValue.Length == 5 && e.NewTextValue.Length == 4)
            {
                ((Entry)sender).Text = e.NewTextValue.Substring(0, 3);
            }
            // The same rule at the second boundary.
            if (e.OldTextValue.Length == 9 && e.NewTextValue.Length == 10)
            {
                ((Entry)sender).Text = e.NewTextValue.Insert(9, " ");
            }
            if (e.OldTextValue.Length == 10 && e.NewTextValue.Length == 9)
            {
                ((Entry)sender).Text = e.NewTextValue.Substring(0, 8);
            }
            // The same rule at the third boundary.
            if (e.OldTextValue.Length == 14 && e.NewTextValue.Length == 15)
            {
                ((Entry)sender).Text = e.NewTextValue.Insert(14, " ");
            }
            if (e.OldTextValue.Length == 15 && e.NewTextValue.Length == 14)
            {
                ((Entry)sender).Text = e.NewTextValue.Substring(0, 13);
            }
        }

        protected override void OnDetachingFrom(Entry bindable)
        {
            bindable.TextChanged -= bindable_TextChanged;
        }
    }
}
