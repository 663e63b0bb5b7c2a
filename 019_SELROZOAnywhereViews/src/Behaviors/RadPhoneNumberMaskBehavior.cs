using SELROZO.Anywhere.Common.Helpers;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Behaviors
{
    /// <summary>
    /// Runs the entry's text through PhoneNumberHelper.FormatPhone on every change, so the number
    /// is formatted while it is typed.
    /// </summary>
    public class RadPhoneNumberMaskBehavior : Behavior<RadEntry>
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

        static void OnEntryTextChanged(object sender, TextChangedEventArgs args)
        {
            if (!(sender is RadEntry entry))
                return;

            // This reads entry.Text rather than args.NewTextValue. Each assignment below re-enters
            // this handler, and the cycle ends only when FormatPhone returns its input unchanged.
            string formattedPhoneNumber = PhoneNumberHelper.FormatPhone(entry.Text);

            // Make sure the Entry text was changed by the PhoneNumberHelper, 
            // otherwise, the cursor in the Entry will jump to the end when
            // the user tries to edit a number earlier in the string.
            if (entry.Text != formattedPhoneNumber)
                entry.Text = formattedPhoneNumber;
        }
    }
}
