using System.Text.RegularExpressions;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Behaviors
{
    /// <summary>
    /// FilterUTF16Behavior for an Editor: reverts any edit that leaves a surrogate code unit in the text.
    /// </summary>
    public class FilterUTF16EditorBehavior : Behavior<Editor>
    {
        protected override void OnAttachedTo(Editor bindable)
        {
            bindable.TextChanged += OnTextChanged;
        }

        protected override void OnDetachingFrom(Editor bindable)
        {
            bindable.TextChanged -= OnTextChanged;
        }

        bool ContainsUTF16(string text) =>
            Regex.IsMatch(text ?? string.Empty, @"\p{Cs}");

        void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            if (ContainsUTF16(e.NewTextValue))
                ((Editor)sender).Text = e.OldTextValue;
        }
    }
}
