/*
 * Keeps the text of an Entry or RadEntry ending in a digit by dropping a typed non-digit as soon
 * as it arrives. OnAttachedTo subscribes the change handler and OnDetachingFrom removes it again.
 * Only the last character is checked, so non-digits earlier in pasted text stay in place.
 */
using System;
using System.Linq;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Behaviors
{
    public class CurrencyBehavior : Behavior<VisualElement>
    {
        protected override void OnAttachedTo(VisualElement bindable)
        {
            switch (bindable)
            {
                case Entry entry:
                    entry.TextChanged += OnEntryTextChanged;
                    break;
                case RadEntry entry:
                    entry.TextChanged += OnEntryTextChanged;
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
                case RadEntry entry:
                    entry.TextChanged -= OnEntryTextChanged;
                    break;
            }
        }

        void OnEntryTextChanged(object sender, TextChangedEventArgs args)
        {
            // Skips events that carry no real change.
            if (args.NewTextValue == args.OldTextValue)
                return;

            // Null or whitespace-only text is left as it is, so a lone space is not removed.
            if (!String.IsNullOrWhiteSpace(args.NewTextValue))
            {
                char lastChar = args.NewTextValue.LastOrDefault();
                switch (sender)
                {
                    case Entry entry:
                        // A plain Entry has Text written back on every change, for example "12a"
                        // becomes "12" and "12" stays "12"; the trim fires a second change that
                        // ends in a digit.
                        entry.Text = Char.IsDigit(lastChar) ? args.NewTextValue : args.NewTextValue.Remove(args.NewTextValue.Length - 1);
                        break;
                    case RadEntry entry:
                    {
                        // RadEntry is written only when trimming, which avoids a redundant
                        // assignment.
                        if (!Char.IsDigit(lastChar))
                        {
                            entry.Text = args.NewTextValue.Remove(args.NewTextValue.Length - 1);
                        }

                        break;
                    }
                }
            }
        }
    }
}
