/*
 * Builds a single-choice list from a dictionary of key and text pairs, where each entry becomes a
 * row holding a non-interactive check box and a label showing the text. Assigning ItemsSource
 * clears and rebuilds the rows, then checks the row at the current SelectedIndex again. Tapping a
 * row sets SelectedIndex and SelectedValue, and the SelectedIndex change handler unchecks the old
 * row and checks the new one. A row's position in Children equals its entry's position in the
 * dictionary's enumeration order, and both the tap handler and SetSelectedState rely on that.
 */
namespace SELROZO.Anywhere.Common.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Telerik.XamarinForms.Primitives;
    using Xamarin.Forms;

    public class RadioButtonGroup : StackLayout
    {
        public static BindableProperty TextColorProperty = BindableProperty.Create(
            "TextColor",
            typeof(Color),
            typeof(RadioButtonGroup),
            Color.Default,
            BindingMode.OneWay);

        public static BindableProperty FontSizeProperty = BindableProperty.Create(
            nameof(FontSize),
            typeof(double),
            typeof(RadioButtonGroup));

        /// <summary>
        /// The -1 default means no row is checked; the two-way mode sends taps back to the bound
        /// source.
        /// </summary>
        public static BindableProperty SelectedIndexProperty = BindableProperty.Create(
            "SelectedIndex",
            typeof(int),
            typeof(RadioButtonGroup),
            -1,
            BindingMode.TwoWay,
            propertyChanged: OnSelectedIndexChanged);

        /// <summary>
        /// Holds the dictionary key of the selected entry, not its displayed text, and is empty
        /// when nothing is selected.
        /// </summary>
        public static BindableProperty SelectedValueProperty = BindableProperty.Create(
            nameof(SelectedValue),
            typeof(string),
            typeof(RadioButtonGroup),
            string.Empty,
            BindingMode.TwoWay);

        public static BindableProperty ItemsSourceProperty = BindableProperty.Create(
            nameof(ItemsSource),
            typeof(Dictionary<string, string>),
            typeof(RadioButtonGroup),
            propertyChanged: OnItemsChanged);

        public static BindableProperty LabelStyleProperty = BindableProperty.Create(
            nameof(LabelStyle),
            typeof(Style),
            typeof(RadioButtonGroup));

        public Color TextColor
        {
            get => (Color)this.GetValue(TextColorProperty);
            set => this.SetValue(TextColorProperty, value);
        }

        public double FontSize
        {
            get => (double)this.GetValue(FontSizeProperty);
            set => this.SetValue(FontSizeProperty, value);
        }

        public int SelectedIndex
        {
            get => (int)this.GetValue(SelectedIndexProperty);
            set => this.SetValue(SelectedIndexProperty, value);
        }

        public string SelectedValue
        {
            get => (string)this.GetValue(SelectedValueProperty);
            set => this.SetValue(SelectedValueProperty, value);
        }

        public Style LabelStyle
        {
            get => (Style)this.GetValue(LabelStyleProperty);
            set => this.SetValue(LabelStyleProperty, value);
        }

        public Dictionary<string, string> ItemsSource
        {
            get => (Dictionary<string, string>)this.GetValue(ItemsSourceProperty);
            set => this.SetValue(ItemsSourceProperty, value);
        }

        /// <summary>
        /// Rows are rebuilt from scratch, but SelectedIndex keeps its value across the swap, so
        /// index 2 still points at the third row even if the new dictionary holds different
        /// entries.
        /// </summary>
        private static void OnItemsChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var comp = bindable as RadioButtonGroup;
            if (comp == null)
            {
                return;
            }    
    
            comp.Children.Clear();
            if (comp.ItemsSource == null)
            {
                return;
            }

            foreach (var child in comp.ItemsSource)
            {
                comp.AddRadioButton(child);
            }

            // New check boxes start unchecked, so the current index must be applied again. If that
            // index is out of range for the new items, SetSelectedState leaves every row
            // unchecked. SelectedValue is not recalculated here.
            comp.SetSelectedState(comp.SelectedIndex, true);
        }

        /// <summary>
        /// Each row is a horizontal StackLayout whose first child is the RadCheckBox, and
        /// SetSelectedState depends on that child order.
        /// </summary>
        private void AddRadioButton(KeyValuePair<string, string> item)
        {
            var itemLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness(0, 0, 0, 10),
            };

            // InputTransparent lets taps pass through the check box to the row's tap recognizer,
            // so the check mark changes only through SelectedIndex.
            var radioButton = new RadCheckBox
            {
                HorizontalOptions = LayoutOptions.Start,
                IsChecked = false,
                InputTransparent = true,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                CheckedColor = Color.FromHex("005DE9"),
            };

            var lbl = new Label
            {
                TextColor = this.TextColor,
                Text = item.Value,
                Style = this.LabelStyle,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = this.FontSize
            };
            
            itemLayout.Children.Add(radioButton);
            itemLayout.Children.Add(lbl);
            // Children.Count is read before this row is added, so it equals the row's zero-based
            // index: the first entry gets 0 and the third gets 2.
            itemLayout.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command<int>(this.ViewTapped),
                CommandParameter = this.Children.Count,
            });

            Children.Add(itemLayout);
        }

        /// <summary>
        /// ElementAt walks the dictionary in the same order the rows were built, so index 1 yields
        /// the key of the second row.
        /// </summary>
        private void ViewTapped(int index)
        {
            this.SelectedIndex = index;
            this.SelectedValue = this.ItemsSource.ElementAt(index).Key;
        }

        /// <summary>
        /// Unchecks the previous row, then either clears the selection for a negative index or
        /// checks the new row and copies that entry's key into SelectedValue.
        /// </summary>
        private static void OnSelectedIndexChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var comp = bindable as RadioButtonGroup;
            if (comp == null)
            {
                return;
            }

            if (oldValue == newValue)
            {
                comp.SetValue(SelectedIndexProperty, oldValue);
                return;
            }

            var oldSelectedIndex = (int)oldValue;
            var newSelectedIndex = (int)newValue;

            comp.SetSelectedState(oldSelectedIndex, false);
            // A negative index such as -3 is normalized to -1 and SelectedValue is cleared. The
            // normalizing SetValue re-enters this handler once, which takes this branch again and
            // stops because -1 is already stored.
            if (newSelectedIndex < 0)
            {
                comp.SetValue(SelectedIndexProperty, -1);
                comp.SetValue(SelectedValueProperty, string.Empty);
                return;
            }
            
            comp.SetSelectedState(newSelectedIndex, true);
            // An index past the last row checks nothing and leaves SelectedValue as it was.
            if (comp.ItemsSource != null && newSelectedIndex < comp.ItemsSource.Count)
            {
                comp.SetValue(SelectedValueProperty, comp.ItemsSource.ElementAt(newSelectedIndex).Key);
            }
        }

        /// <summary>
        /// Ignores indices outside Children, which covers -1 and any index set before ItemsSource
        /// arrives.
        /// </summary>
        private void SetSelectedState(int index, bool isSelected)
        {
            if (index < 0 || this.Children.Count <= index)
            {
                return;
            }

            if (this.Children[index] is StackLayout itemLayout && itemLayout.Children[0] is RadCheckBox radioButton)
            {
                radioButton.IsChecked = isSelected;
            }
        }
    }
}
