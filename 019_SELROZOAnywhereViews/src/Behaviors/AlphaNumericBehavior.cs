/*
 * Keeps an Entry's or RadEntry's text limited to letters, digits, underscores and hyphens.
 * Attaching subscribes to the control's TextChanged event and detaching unsubscribes. On each
 * change the handler tests the new text against the pattern, then writes back either that text or
 * a copy with the other characters removed.
 */
using System.Text.RegularExpressions;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Behaviors
{
    public class AlphaNumericBehavior : Behavior<VisualElement>
    {
        // The first and every following character must be a letter, digit, underscore or hyphen; no spaces.
        private Regex _regEx = new Regex("^[0-9A-Za-z_-][A-Za-z0-9_-]*$");

        protected override void OnAttachedTo(VisualElement bindable)
        {
            // Elements that are neither an Entry nor a RadEntry get no handler, so the behavior
            // has no effect on them.
            switch (bindable)
            {
                case Entry entry:
                    entry.TextChanged += OnEntryTextChanged;
                    break;
                case RadEntry radEntry:
                    radEntry.TextChanged += OnEntryTextChanged;
                    break;
            }
        }

        protected override void OnDetachingFrom(VisualElement bindable)
        {
            switch (bindable)
            {
                case Entry entry:
                    entry.TextChanged -= OnEntryTextChanged;
                    break;
                case RadEntry radEntry:
                    radEntry.TextChanged -= OnEntryTextChanged;
                    break;
            }
        }

        void OnEntryTextChanged(object sender, TextChangedEventArgs args)
        {
            // Null, empty or whitespace-only text skips the check, so a value of only spaces stays
            // as typed.
            if (!string.IsNullOrWhiteSpace(args.NewTextValue))
            {

                // The pattern is anchored at both ends, so a single bad character anywhere makes
                // the whole value invalid.
                bool isValid = _regEx.IsMatch(args.NewTextValue);

                switch (sender)
                {
                    case Entry entry:
                        // An invalid value loses only its invalid characters, wherever they were typed; for
                        // example "ab#" becomes "ab".
                        entry.Text = isValid ? args.NewTextValue : Regex.Replace(args.NewTextValue, "[^0-9A-Za-z_-]", "");
                        break;
                    case RadEntry radEntry:
                        radEntry.Text = isValid ? args.NewTextValue : Regex.Replace(args.NewTextValue, "[^0-9A-Za-z_-]", "");
                        break;
                }
            }
        }
    }
}
