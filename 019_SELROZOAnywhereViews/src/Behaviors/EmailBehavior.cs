/*
 * Colours the text of an Entry or RadEntry red while it fails an email pattern, and back to the
 * default colour once it matches. The check runs on every TextChanged, through a handler that
 * OnAttachedTo subscribes and OnDetachingFrom removes; the text itself is never altered.
 */
using System;
using System.Text.RegularExpressions;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Behaviors
{
    public class EmailBehavior : Behavior<VisualElement>
    {
        const string emailRegex =
 @"^(?("")("".+?(?<!\\)""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))" +
 @"(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9][\-a-z0-9]{0,22}[a-z0-9]))$";

        protected override void OnAttachedTo(VisualElement bindable)
        {
            if (bindable is Entry)
            {
                (bindable as Entry).TextChanged += HandleTextChanged;
                return;
            }

            if (bindable is RadEntry)
            {
                (bindable as RadEntry).TextChanged += HandleTextChanged;
            }
        }

        void HandleTextChanged(object sender, TextChangedEventArgs args)
        {
            // Null is matched as empty, which the pattern rejects, so a cleared field turns red. A
            // match running past 250 ms throws RegexMatchTimeoutException out of this handler.
            bool isValid = Regex.IsMatch(args.NewTextValue ?? String.Empty, emailRegex, RegexOptions.IgnoreCase, TimeSpan.FromMilliseconds(250));

            if (sender is Entry)
            {
                ((Entry) sender).TextColor = isValid ? Color.Default : Color.Red;
            }

            if (sender is RadEntry)
            {
                ((RadEntry)sender).TextColor = isValid ? Color.Default : Color.Red;
            }
        }

        protected override void OnDetachingFrom(VisualElement bindable)
        {
            if (bindable is Entry)
            {
                (bindable as Entry).TextChanged -= HandleTextChanged;
                return;
            }

            if (bindable is RadEntry)
            {
                (bindable as RadEntry).TextChanged -= HandleTextChanged;
            }
            
        }
    }

    
}
