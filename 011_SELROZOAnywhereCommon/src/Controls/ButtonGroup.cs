/*
 * Renders a dictionary as a horizontal row of buttons that works as a single-choice selector, and
 * exposes the chosen position as a two-way bindable SelectedIndex. Assigning ItemsSource rebuilds
 * the row with one button per entry, each showing the entry's value and carrying its own position
 * as the command parameter. Every tap goes through one shared command into SelectedIndex, whose
 * setter and change callback repaint the old and new buttons. Tapping the button that is already
 * selected clears the selection to -1. SetSelectedState is the one place that applies the normal
 * or selected palette to a button.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Common.Controls
{
    public class ButtonGroup : StackLayout
    {
        /// <summary>
        /// One command serves every button, because the parameter tells it which position was
        /// tapped.
        /// </summary>
        readonly Command _clickedCommand;
        const int SPACING = 5;
        const int PADDING = 0;
        const int BUTTON_BORDER_WIDTH = 1;
        const int BUTTON_BORDER_RADIUS = 5;

        public ButtonGroup()
        {
            Spacing = SPACING;
            Padding = PADDING;
            Orientation = StackOrientation.Horizontal;
            HorizontalOptions = LayoutOptions.FillAndExpand;
            VerticalOptions = LayoutOptions.CenterAndExpand;
            _clickedCommand = new Command(SetSelectedButton);
        }

        public void AddButton(KeyValuePair<string, string> item)
        {
            // Colors and sizes are copied as they stand now, so later changes to ButtonHeight,
            // ButtonWidth or FontSize do not reach buttons already built. Children.Count is read
            // before the add below, so it equals the new button's index: with two buttons present,
            // the third gets parameter 2.
            var newBtn = new Button
            {
                HorizontalOptions = LayoutOptions.Start,
                TextColor = TextColor,
                BorderColor = BorderColor,
                BackgroundColor = BackgroundColor,
                BorderWidth = BUTTON_BORDER_WIDTH,
                CornerRadius = BUTTON_BORDER_RADIUS,
                HeightRequest = ButtonHeight,
                WidthRequest = ButtonWidth,
                FontSize = FontSize,
                Command = _clickedCommand,
                CommandParameter = Children.Count,
                Text = item.Value
            };
            Children.Add(newBtn);
        }

        /// <summary>
        /// Goes through the SelectedIndex setter, so passing the index that is already selected
        /// toggles the selection off.
        /// </summary>
        void SetSelectedButton(object o)
        {
            SelectedIndex = (int)o;
        }

        void SetSelectedState(int index, bool isSelected)
        {
            // Ignores -1 (nothing selected) and indexes past the end, such as a selection bound
            // before ItemsSource has produced any buttons.
            if (index < 0 || Children.Count <= index)
                return;
            var button = (Button)Children[index];
            button.BackgroundColor = isSelected ? SelectedBackgroundColor : BackgroundColor;
            button.TextColor = isSelected ? SelectedTextColor : TextColor;
            button.BorderColor = isSelected ? SelectedBorderColor : BorderColor;
        }

        /// <summary>
        /// Each color setter below stores the value and then repaints every existing button, so a
        /// palette change shows at once. The repaint runs only through these CLR setters; a value
        /// applied by a binding goes to SetValue directly.
        /// </summary>
        public static BindableProperty BackgroundColorProperty =
            BindableProperty.Create("BackgroundColor", typeof(Color), typeof(ButtonGroup), Color.Transparent,
                BindingMode.OneWay, null, null, null);

        public Color BackgroundColor
        {
            get => (Color)GetValue(BackgroundColorProperty);
            set
            {
                SetValue(BackgroundColorProperty, value);
                for (int i = 0; i < Children.Count; i++)
                    SetSelectedState(i, i == SelectedIndex);
            }
        }

        public static BindableProperty SelectedBackgroundColorProperty =
            BindableProperty.Create("SelectedBackgroundColor", typeof(Color), typeof(ButtonGroup), Color.Transparent,
                BindingMode.OneWay, null, null, null);

        public Color SelectedBackgroundColor
        {
            get => (Color)GetValue(SelectedBackgroundColorProperty);
            set
            {
                SetValue(SelectedBackgroundColorProperty, value);
                for (int i = 0; i < Children.Count; i++)
                    SetSelectedState(i, i == SelectedIndex);
            }
        }

        public static BindableProperty BorderColorProperty =
            BindableProperty.Create("BorderColor", typeof(Color), typeof(ButtonGroup), Color.Transparent,
                BindingMode.OneWay, null, null, null);

        public Color BorderColor
        {
            get => (Color)GetValue(BorderColorProperty);
            set
            {
                SetValue(BorderColorProperty, value);
                for (int i = 0; i < Children.Count; i++)
                    SetSelectedState(i, i == SelectedIndex);
            }
        }

        public static BindableProperty SelectedBorderColorProperty =
            BindableProperty.Create("SelectedBorderColor", typeof(Color), typeof(ButtonGroup), Color.Black,
                BindingMode.OneWay, null, null, null);

        public Color SelectedBorderColor
        {
            get => (Color)GetValue(SelectedBorderColorProperty);
            set
            {
                SetValue(SelectedBorderColorProperty, value);
                for (int i = 0; i < Children.Count; i++)
                    SetSelectedState(i, i == SelectedIndex);
            }
        }

        public static BindableProperty TextColorProperty =
            BindableProperty.Create("TextColor", typeof(Color), typeof(ButtonGroup), Color.Default,
                BindingMode.OneWay, null, null, null);

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set
            {
                SetValue(TextColorProperty, value);
                for (int i = 0; i < Children.Count; i++)
                    SetSelectedState(i, i == SelectedIndex);
            }
        }

        public static BindableProperty SelectedTextColorProperty =
            BindableProperty.Create("SelectedTextColor", typeof(Color), typeof(ButtonGroup), Color.Default,
                BindingMode.OneWay, null, null, null);

        public Color SelectedTextColor
        {
            get => (Color)GetValue(SelectedTextColorProperty);
            set
            {
                SetValue(SelectedTextColorProperty, value);
                for (int i = 0; i < Children.Count; i++)
                    SetSelectedState(i, i == SelectedIndex);
            }
        }

        /// <summary>
        /// Defaults to -1 for no selection. It binds two-way so that taps flow back to the source.
        /// </summary>
        public static BindableProperty SelectedIndexProperty = BindableProperty.Create("SelectedIndex",
            typeof(int), typeof(ButtonGroup), -1, BindingMode.TwoWay, null,
            OnSelectedIndexChanged);

        public int SelectedIndex
        {
            get => (int)GetValue(SelectedIndexProperty);
            set
            {
                // Unhighlights the current button first. Then a negative value, or a value equal
                // to the current index, stores -1. Example: SelectedIndex is 2 and button 2 is
                // tapped, so value 2 equals the current index and -1 is stored.
                SetSelectedState(SelectedIndex, false);
                if (value < 0 || SelectedIndex == value)
                    SetValue(SelectedIndexProperty, -1);
                else
                    SetValue(SelectedIndexProperty, value);
            }
        }


        /// <summary>
        /// Replacing the dictionary rebuilds the row through OnItemsChanged. Adding or removing
        /// entries in the same dictionary instance raises no change, so the row stays as it is.
        /// </summary>
        public static BindableProperty ItemsSourceProperty = BindableProperty.Create("ItemsSource",
            typeof(Dictionary<string, string>), typeof(ButtonGroup), default(Dictionary<string, string>),
            BindingMode.OneWay, null, OnItemsChanged);

        public Dictionary<string, string> ItemsSource
        {
            get => (Dictionary<string, string>)GetValue(ItemsSourceProperty);
            set
            {
                SetValue(ItemsSourceProperty, value);
            }
        }

        public static BindableProperty FontSizeProperty = BindableProperty.Create("FontSize", typeof(double),
            typeof(ButtonGroup), null, BindingMode.OneWay, null, null);
        public double FontSize
        {
            get => (double)GetValue(FontSizeProperty);
            set
            {
                SetValue(FontSizeProperty, value);
            }
        }

        public static BindableProperty ButtonHeightProperty = BindableProperty.Create("ButtonHeight", typeof(double),
            typeof(ButtonGroup), 55.0, BindingMode.OneWay, null, null);
        public double ButtonHeight
        {
            get => (double)GetValue(ButtonHeightProperty);
            set
            {
                SetValue(ButtonHeightProperty, value);
            }
        }

        public static BindableProperty ButtonWidthProperty = BindableProperty.Create("ButtonWidth", typeof(double),
          typeof(ButtonGroup), 70.0, BindingMode.OneWay, null, null);
        public double ButtonWidth
        {
            get => (double)GetValue(ButtonWidthProperty);
            set
            {
                SetValue(ButtonWidthProperty, value);
            }
        }

        static void OnItemsChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is ButtonGroup control)
            {
                // Children are cleared before the null check, so a null ItemsSource leaves an
                // empty row. Buttons follow the dictionary's enumeration order, and that order
                // defines each index.
                control.Children.Clear();
                if (control.ItemsSource == null)
                    return;
                foreach (var item in control.ItemsSource)
                {
                    control.AddButton(item);
                }
                // SelectedIndex is kept across a rebuild, so the button at the same position is
                // highlighted again. If the new row is shorter, the range check skips it.
                control.SetSelectedState(control.SelectedIndex, true);
            }
        }
        static void OnSelectedIndexChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is ButtonGroup control)
            {
                // Bindings bypass the CLR setter, so this callback applies the same toggle rule.
                // Storing -1 re-enters the callback once, and that pass finds nothing to repaint.
                var oldIndex = (int)oldValue;
                var newIndex = (int)newValue;
                control.SetSelectedState(oldIndex, false);
                if (newIndex < 0 || oldIndex == newIndex)
                {
                    control.SetValue(SelectedIndexProperty, -1);
                    return;
                }
                control.SetSelectedState(newIndex, true);
            }
        }
    }
}
