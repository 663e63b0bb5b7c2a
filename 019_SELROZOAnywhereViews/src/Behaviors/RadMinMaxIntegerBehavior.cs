/*
 * Keeps a RadEntry's text to a whole number inside a bindable range. Each text change is parsed
 * and written back, and values outside the range are replaced by MinValue or MaxValue.
 */
using System;
using Xamarin.Forms;
using Telerik.XamarinForms.Input;

namespace SELROZO.Anywhere.Views.Behaviors
{
    public class RadMinMaxIntegerBehavior : Behavior<RadEntry>
    {
        /// <summary>
        /// Bindable lower bound with a default of 1. It can be set or bound from XAML like MaxValue
        /// below, whose default is 1000.
        /// </summary>
        public static readonly BindableProperty MinValueProperty = BindableProperty.Create("MinValue", typeof(int), typeof(RadMinMaxIntegerBehavior), 1, propertyChanged: null);

        public static readonly BindableProperty MaxValueProperty = BindableProperty.Create("MaxValue", typeof(int), typeof(RadMinMaxIntegerBehavior), 1000, propertyChanged: null);

        public int MinValue
        {
            get => (int)GetValue(MinValueProperty);
            set => SetValue(MinValueProperty, value);
        }

        public int MaxValue
        {
            get => (int)GetValue(MaxValueProperty);
            set => SetValue(MaxValueProperty, value);
        }

        protected override void OnAttachedTo(RadEntry bindable)
        {
            bindable.TextChanged += Bindable_TextChanged;
        }

        protected override void OnDetachingFrom(RadEntry bindable)
        {
            bindable.TextChanged -= Bindable_TextChanged;
        }

        void Bindable_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (String.IsNullOrEmpty(e.OldTextValue) && String.IsNullOrEmpty(e.NewTextValue))
                return;

            string oldText = e.OldTextValue ?? String.Empty;
            string newText = e.NewTextValue ?? String.Empty;

            // Empty new text returns early, so the field can be cleared without being forced back
            // to MinValue.
            if (String.IsNullOrEmpty(newText))
                return;

            if (oldText == newText)
                return;

            if (sender is RadEntry view)
            {
                // A failed parse leaves x at 0, so with the default minimum "abc" becomes "1", as
                // does "-5". With the default maximum "1500" becomes "1000", and x.ToString strips
                // leading zeros, so "007" becomes "7". Writing Text raises this handler again with
                // the corrected text, which is then within range.
                int.TryParse(newText, out int x);

                if (x < MinValue)
                {
                    view.Text = MinValue.ToString();
                } 
                else if (x > MaxValue)
                {
                    view.Text = MaxValue.ToString();
                }
                else
                {
                    view.Text = x.ToString();
                }
            }
        }
    }
}
