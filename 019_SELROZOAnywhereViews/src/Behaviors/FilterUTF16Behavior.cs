/*
 * Rejects any edit to an Entry that puts a surrogate code unit (\p{Cs}) into its text, as
 * characters outside the Basic Multilingual Plane do, by restoring the previous text.
 */
using System.Text.RegularExpressions;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Behaviors
{
    public class FilterUTF16Behavior: Behavior<Entry>
    {
        protected override void OnAttachedTo(Entry bindable)
        {
            bindable.TextChanged += OnTextChanged;
        }

        protected override void OnDetachingFrom(Entry bindable)
        {
            bindable.TextChanged -= OnTextChanged;
        }

        bool ContainsUTF16(string text) =>
            Regex.IsMatch(text ?? string.Empty, @"\p{Cs}");

        void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            // The restored text raises TextChanged again, but it has no surrogates, so the handler
            // stops there.
            if (ContainsUTF16(e.NewTextValue))
                ((Entry)sender).Text = e.OldTextValue;
        }
    }
}
