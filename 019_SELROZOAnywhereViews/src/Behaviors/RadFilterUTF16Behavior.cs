using System.Text.RegularExpressions;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Behaviors
{
    /// <summary>
    /// FilterUTF16Behavior for a RadEntry: reverts any edit that leaves a surrogate code unit in the text.
    /// </summary>
    public class RadFilterUTF16Behavior : Behavior<RadEntry>
    {
        protected override void OnAttachedTo(RadEntry bindable)
        {
            bindable.TextChanged += OnTextChanged;
        }

        protected override void OnDetachingFrom(RadEntry bindable)
        {
            bindable.TextChanged -= OnTextChanged;
        }

        bool ContainsUTF16(string text) =>
            Regex.IsMatch(text ?? string.Empty, @"\p{Cs}");

        void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            if (ContainsUTF16(e.NewTextValue))
                ((RadEntry)sender).Text = e.OldTextValue;
        }
    }
}
