/*
 * Defines the bindable properties of a Grid-based drop-down and the change callbacks that
 * rearrange its named child elements. The icon callbacks rebuild WatermarkGrid's columns in a 1:9
 * or 9:1 star split, depending on the matching position property. That position is read only when
 * the icon text changes, so it must be set before the icon text to take effect. The SelectedItem
 * callback switches between the watermark and the selected-text stack, finding the display text by
 * reflection on DisplayMemberPath. IsValid toggles the error element, and DisplayMemberPath also
 * drives the picker's item display binding.
 */
using SELROZO.Anywhere.Common.Extensions;
using System;
using System.Collections;
using SELROZO.Anywhere.Common.Enums;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.StyleControls
{
    public partial class DropDown : Grid
    {
        /// <summary>
        /// Stores a uniform thickness of 4 by default and has no change callback.
        /// </summary>
        public static readonly BindableProperty BorderThicknessProperty = BindableProperty.Create(nameof(BorderThickness), typeof(Thickness), typeof(DropDown),
            new Thickness(4));

        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(DropDown), Color.Default);

        /// <summary>
        /// An empty or null icon hides TheIcon1 and gives the watermark the full width. Otherwise
        /// the icon takes one tenth of the width: in a 300-unit-wide WatermarkGrid with Start, the
        /// icon column is 30 and the watermark column is 270.
        /// </summary>
        public static readonly BindableProperty Icon1Property = BindableProperty.Create(nameof(Icon1), typeof(string), typeof(DropDown), string.Empty, propertyChanged: (b, o, n) =>
        {
            if (!(b is DropDown d))
            {
                return;
            }
            var val = n?.ToString() ?? string.Empty;
            if (string.IsNullOrEmpty(val))
            {
                d.TheIcon1.IsVisible = false;
                // The whole collection is replaced, so any columns set by an earlier icon change
                // are discarded.
                d.WatermarkGrid.ColumnDefinitions = new ColumnDefinitionCollection
                {
                    new ColumnDefinition { Width = GridLength.Star }
                };
                d.TheWatermark.SetValue(Grid.ColumnProperty, 0);
                return;
            }
            d.TheIcon1.Text = val;
            d.TheIcon1.IsVisible = true;
            // Any value other than Start, including End, takes the else branch, with the icon on
            // the right.
            if (d.Icon1Position == IconPosition.Start)
            {
                d.WatermarkGrid.ColumnDefinitions = new ColumnDefinitionCollection
                {
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(9, GridUnitType.Star) }
                };
                d.TheIcon1.SetValue(Grid.ColumnProperty, 0);
                d.TheIcon1.HorizontalOptions = LayoutOptions.Start;
                d.TheWatermark.SetValue(Grid.ColumnProperty, 1);
            }
            else
            {
                d.WatermarkGrid.ColumnDefinitions = new ColumnDefinitionCollection
                {
                    new ColumnDefinition { Width = new GridLength(9, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                };
                d.TheIcon1.SetValue(Grid.ColumnProperty, 1);
                d.TheIcon1.HorizontalOptions = LayoutOptions.End;
                d.TheWatermark.SetValue(Grid.ColumnProperty, 0);
            }
            d.TheIcon1.IsVisible = true;
        });

        /// <summary>
        /// When Icon2 is emptied, the callback hides TheIcon2 and resets TheGrid to one star
        /// column, leaving WatermarkGrid's columns as they were.
        /// </summary>
        public static readonly BindableProperty Icon2Property = BindableProperty.Create(nameof(Icon2), typeof(string), typeof(DropDown), "\uf078", propertyChanged: (b, o, n) =>
        {
            if (!(b is DropDown d))
            {
                return;
            }
            string val = n?.ToString() ?? string.Empty;
            if (string.IsNullOrEmpty(val))
            {
                d.TheIcon2.IsVisible = false;
                d.TheGrid.ColumnDefinitions = new ColumnDefinitionCollection
                {
                    new ColumnDefinition {Width = GridLength.Star}
                };
                return;
            }
            d.TheIcon2.Text = val;
            d.TheIcon2.IsVisible = true;
            // This writes the same WatermarkGrid columns and TheWatermark column as the Icon1
            // callback, so whichever icon changed last decides the layout. With the default
            // positions (Start for Icon1, End for Icon2), setting Icon1 then Icon2 leaves the
            // watermark in column 0 at 9*.
            if (d.Icon2Position == IconPosition.Start)
            {
                d.WatermarkGrid.ColumnDefinitions = new ColumnDefinitionCollection
                {
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(9, GridUnitType.Star) }
                };
                d.TheIcon2.SetValue(Grid.ColumnProperty, 0);
                d.TheIcon2.HorizontalOptions = LayoutOptions.Start;
                d.TheWatermark.SetValue(Grid.ColumnProperty, 1);
            }
            else
            {
                d.WatermarkGrid.ColumnDefinitions = new ColumnDefinitionCollection
                {
                    new ColumnDefinition { Width = new GridLength(9, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                };
                d.TheIcon2.SetValue(Grid.ColumnProperty, 1);
                d.TheIcon2.HorizontalOptions = LayoutOptions.End;
                d.TheWatermark.SetValue(Grid.ColumnProperty, 0);
            }
            d.TheIcon2.IsVisible = true;
        });

        public static readonly BindableProperty IconFontFamilyProperty = BindableProperty.Create(nameof(IconFontFamily), typeof(string), typeof(DropDown), "FontAwesomeSolid");

        public static readonly BindableProperty Icon1PositionProperty = BindableProperty.Create(nameof(Icon1Position), typeof(IconPosition), typeof(DropDown), IconPosition.Start);

        public static readonly BindableProperty Icon2PositionProperty = BindableProperty.Create(nameof(Icon2Position), typeof(IconPosition), typeof(DropDown), IconPosition.End);

        /// <summary>
        /// The default is looked up in Application.Current.Resources when the type is initialized.
        /// The resource key must therefore already exist before any DropDown is first used, or the
        /// indexer throws.
        /// </summary>
        public static readonly BindableProperty IconColorProperty = BindableProperty.Create(nameof(IconColor), typeof(Color), typeof(DropDown), (Color)Application.Current.Resources["PrimaryWatermarkTextColor"]);

        public static readonly BindableProperty ErrorTextProperty = BindableProperty.Create(nameof(ErrorText), typeof(string), typeof(DropDown), string.Empty);

        public static readonly BindableProperty WatermarkTextProperty = BindableProperty.Create(nameof(WatermarkText), typeof(string), typeof(DropDown), string.Empty);

        public static readonly BindableProperty WatermarkTextColorProperty = BindableProperty.Create(nameof(WatermarkTextColor), typeof(Color), typeof(DropDown), (Color)Application.Current.Resources["PrimaryWatermarkTextColor"]);

        public static readonly BindableProperty IsValidProperty = BindableProperty.Create(nameof(IsValid), typeof(bool), typeof(DropDown), true, propertyChanged: (b, o, n) =>
        {
            // The callback does nothing when there is no old value or the value did not actually
            // change.
            if (!(b is DropDown d) || o == null || o.Equals(n))
            {
                return;
            }
            // The error element is shown only when the new value parses as false. A change from
            // true to false shows it, and a change from false to true hides it.
            d.TheError.IsVisible = bool.TryParse(n?.ToString(), out bool val) && !val;
        });

        public static readonly BindableProperty IsRequiredProperty = BindableProperty.Create(nameof(IsRequired), typeof(bool), typeof(DropDown), false);

        public static readonly BindableProperty ShowWatermarkProperty = BindableProperty.Create(nameof(ShowWatermark), typeof(bool), typeof(DropDown), true);

        /// <summary>
        /// The binding is two-way by default, so a picker choice propagated here flows back to the
        /// bound view-model.
        /// </summary>
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(
            nameof(SelectedItem),
            typeof(object),
            typeof(DropDown),
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: (b, o, n) =>
            {
                if (!(b is DropDown d))
                {
                    return;
                }
                if (n != null)
                {
                    // Only a single top-level property name is resolved. With DisplayMemberPath
                    // "Name" and an item whose Name is "Alpha", the display is "Alpha". A null
                    // path, a missing property or an empty value falls back to the item's
                    // ToString().
                    string val = d.DisplayMemberPath == null ? null : n.GetType().GetProperty(d.DisplayMemberPath)?.GetValue(n)?.ToString();
                    d.SelectedDisplay = !string.IsNullOrEmpty(val) ? val : n.ToString();
                    d.WatermarkGrid.IsVisible = false;
                    d.TheStack.IsVisible = true;
                    // Only this branch writes ShowWatermark; clearing the selection below does not
                    // set it back.
                    d.ShowWatermark = false;
                }
                else
                {
                    d.SelectedDisplay = string.Empty;
                    d.WatermarkGrid.IsVisible = true;
                    d.TheStack.IsVisible = false;
                }
                // Raises notifications for all three names so that bindings on SelectedDisplay and
                // related members re-read them after the callback's direct changes.
                d.OnPropertyChanged(nameof(DisplayMemberPath));
                d.OnPropertyChanged(nameof(SelectedDisplay));
                d.OnPropertyChanged(nameof(SelectedItem));
            });

        /// <summary>
        /// Typed as IList and has no change callback; the value is only stored.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IList), typeof(DropDown));

        public static readonly BindableProperty DisplayMemberPathProperty = BindableProperty.Create(nameof(DisplayMemberPath), typeof(string), typeof(DropDown), propertyChanged: (b, o, n) =>
        {
            if (!(b is DropDown d))
            {
                return;
            }
            // Builds the binding from the new path, so picker items show the same member that the
            // SelectedItem callback uses for SelectedDisplay.
            d.ThePicker.ItemDisplayBinding = new Binding(d.DisplayMemberPath);
        });
    }
}
