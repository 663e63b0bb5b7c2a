/*
 * Runs a SearchBar's SearchCommand when its text becomes null or empty, such as after the user
 * clears the field. Other text changes run nothing.
 */
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Behaviors
{
    public class TextChangedBehavior : Behavior<SearchBar>
    {
        protected override void OnAttachedTo(SearchBar bindable)
        {
            base.OnAttachedTo(bindable);

            bindable.TextChanged += Bindable_TextChanged;
        }

        protected override void OnDetachingFrom(SearchBar bindable)
        {
            base.OnDetachingFrom(bindable);

            bindable.TextChanged -= Bindable_TextChanged;
        }

        private void Bindable_TextChanged(object sender, TextChangedEventArgs e)
        {

            // The empty or null text itself is the command parameter, and a null command is
            // skipped.
            if (string.IsNullOrEmpty(e.NewTextValue))
            {
                ((SearchBar)sender).SearchCommand?.Execute(e.NewTextValue);
            }
        }
    }
}
