using System.Linq;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Behaviors
{
    public class RadNumericBehavior : Behavior<RadEntry>
    {
        protected override void OnAttachedTo(RadEntry bindable)
        {
            bindable.TextChanged += OnEntryTextChanged;

            base.OnAttachedTo(bindable);
        }

        protected override void OnDetachingFrom(RadEntry bindable)
        {
            bindable.TextChanged -= OnEntryTextChanged;

            base.OnDetachingFrom(bindable);
        }

        private void OnEntryTextChanged(object sender, TextChangedEventArgs e)
        {
            if (!(sender is RadEntry radEntry)) return;

            // Blank or whitespace-only text is left as it is.
            if (string.IsNullOrWhiteSpace(e.NewTextValue)) return;

            var isValid = e.NewTextValue.ToCharArray().All(char.IsDigit);
            // When a non-digit is found, only the non-digits are dropped, wherever they were typed, so
            // "1a2" becomes "12". The assignment re-raises this event with the clean text.
            radEntry.Text = isValid ? e.NewTextValue : new string(e.NewTextValue.Where(char.IsDigit).ToArray());
        }
    }
}
