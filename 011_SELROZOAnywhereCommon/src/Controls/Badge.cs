/*
 * Draws a numeric badge: a colored rounded box with a centered white label on top of it, both
 * filling an AbsoluteLayout. The constructor binds the box color, the label text, the layout width
 * and the visibility to the badge's own Text and BoxColor properties, so callers only need to set
 * those two. BadgeWidthConverter widens the badge as Text gets longer. BadgeVisibleValueConverter
 * hides the badge unless Text parses as a positive integer.
 */
using System;
using SELROZO.Anywhere.Common.Controls;
using SELROZO.Anywhere.Common.Extensions;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Common.Controls
{
    /// <summary>
    /// Badge view
    /// </summary>
    public class Badge : AbsoluteLayout
    {
        /// <summary>
        /// Box overlay
        /// </summary>
        protected RoundedBox Box;

        /// <summary>
        /// Label overlay
        /// </summary>
        protected Label Label;

        /// <summary>
        /// Identifies the Text bindable property
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.Create(
            propertyName: "Text",
            returnType: typeof(string),
            declaringType: typeof(Badge),
            defaultValue: "",
            defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Text to display
        /// </summary>
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set
            {
                // Setting Text drives three bindings made in the constructor: the label text, the
                // width and the visibility.
                SetValue(TextProperty, value);
            }
        }

        /// <summary>
        /// Identifies the BoxColor bindable property
        /// </summary>
        public static readonly BindableProperty BoxColorProperty = BindableProperty.Create(
            propertyName: "BoxColor",
            returnType: typeof(Color),
            declaringType: typeof(Badge),
            defaultValue: Color.Default,
            defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// The color of the box
        /// </summary>
        public Color BoxColor
        {
            get { return (Color)GetValue(BoxColorProperty); }
            set { SetValue(BoxColorProperty, value); }
        }

        /// <summary>
        /// Create Badge view
        /// </summary>
        public Badge(double size, double fontSize)
        {
            HeightRequest = size;
            // Width starts equal to height, so a one-character badge is square. This must be set
            // before BadgeWidthConverter is built below, because the converter copies WidthRequest
            // as its base width.
            WidthRequest = HeightRequest;

            // A corner radius of half the height rounds the ends fully; the radius stays fixed
            // when the width converter stretches the badge.
            Box = new RoundedBox() { CornerRadius = HeightRequest / 2 };
            Box.SetBinding(BackgroundColorProperty, new Binding("BoxColor", source: this));
            // The proportional rectangle (0,0,1,1) with AbsoluteLayoutFlags.All makes the child
            // fill the whole badge; the label is added after the box, so it draws on top.
            Children.Add(Box, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);

            Label = new Label { TextColor = Color.White, FontSize = fontSize, HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center };
            // Only iOS and Android get the Roboto-Medium font, each with the path form that
            // platform expects; other platforms keep the default font.
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    Label.FontFamily = "Roboto-Medium";
                    break;
                case Device.Android:
                    Label.FontFamily = "Fonts/Roboto-Medium";
                    break;
            }

            Label.SetBinding(Label.TextProperty, new Binding("Text", mode: BindingMode.OneWay, source: this));
            Children.Add(Label, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);

            SetBinding(WidthRequestProperty, new Binding("Text", mode: BindingMode.OneWay, converter: new BadgeWidthConverter(WidthRequest), source: this));
            SetBinding(IsVisibleProperty, new Binding("Text", mode: BindingMode.OneWay, converter: new BadgeVisibleValueConverter(), source: this));

            // This is assigned after the box binding exists, so the box turns red by default
            // rather than keeping the property's Color.Default.
            BoxColor = Color.Red;
        }

        /// <summary>
        /// Create Badge view
        /// </summary>
        public Badge() : this(15, 12)
        {

        }
    }

    internal class BadgeVisibleValueConverter : IValueConverter
    {
        /// <summary>
        /// The badge is visible only when Text parses as an integer above zero: "5" shows it, while
        /// "", "0", "-3" or "abc" (TryParse leaves 0) hide it.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var val = value as string;
            int.TryParse(val, out var number);
            return (!string.IsNullOrEmpty(val) && number > 0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    internal class BadgeWidthConverter : IValueConverter
    {
        private readonly double baseWidth;
        private const double widthRatio = 0.33;

        public BadgeWidthConverter(double baseWidth)
        {
            this.baseWidth = baseWidth;
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var val = value as string;
            var length = val?.Length ?? 0;
            // Each character past the first adds 33% of the base width. With base 15 and "123",
            // the width is 15 × (1 + 0.33 × 2) = 24.9; null, empty or one-character text keeps 15.
            return length > 1 ? baseWidth * (1 + widthRatio * (length - 1)) : baseWidth;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
