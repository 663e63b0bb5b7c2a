/*
 * Applies the same Canadian postal code spacing as the RadEntry version, but to a plain Entry.
 * Other codes are only trimmed once they grow past five characters.
 */
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Behaviors
{
    public class ZipCodeBehavior : Behavior<Entry>
    {
        /// <summary>
        /// Bindable flag with a default of false that selects the Canadian format.
        /// </summary>
        public static readonly BindableProperty IsCanadaProperty = BindableProperty
            .Create(
                propertyName: "IsCanada",
                returnType: typeof(bool),
                declaringType: typeof(ZipCodeBehavior),
                defaultValue: false);

        public bool IsCanada
        {
            get => (bool)GetValue(IsCanadaProperty);
            set => SetValue(IsCanadaProperty, value);
        }

        protected override void OnAttachedTo(Entry bindable)
        {
            bindable.TextChanged += Bindable_TextChanged;
        }

        private void Bindable_TextChanged(object sender, TextChangedEventArgs e)
        {
            var existingEntry = sender as Entry;
            if (IsCanada)
            {
                // A space goes in at index 3 as the text grows ("K1A0" to "K1A 0"). It is dropped
                // when deletion leaves fewer than five characters.
                if (e.NewTextValue.Length > 3)
                {
                    if ((e.OldTextValue?.Length ?? 0) < e.NewTextValue.Length && !existingEntry.Text.Contains(" "))
                    {
                        existingEntry.Text = e.NewTextValue.Insert(3, " ");
                    }

                    if ((e.OldTextValue?.Length ?? 0) > e.NewTextValue.Length && e.NewTextValue.Length < 5)
                    {
                        existingEntry.Text = e.NewTextValue.Replace(" ", "");
                    }
                }
            }
            else
            {
                // Non-Canadian text is changed only past five characters: spaces are removed and
                // the first five kept, so "123 456" becomes "12345". "12 34" and "12a34" stay as
                // typed, because non-digits are kept.
                if (e.NewTextValue.Length > 5)
                    existingEntry.Text = e.NewTextValue.Replace(" ", "").Substring(0, System.Math.Min(5, e.NewTextValue.Replace(" ", "").Length));
            }
        }

        protected override void OnDetachingFrom(Entry bindable)
        {
            bindable.TextChanged -= Bindable_TextChanged;
        }
    }
}
