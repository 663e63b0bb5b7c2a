// Stand-in for Telerik UI for Xamarin, RadBadgeView (not served by any registry here): content with a badge label
// over it, shown while BadgeVisibility is Visible.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    public enum BadgePosition { Start, Center, End }

    public enum BadgeAlignment { Start, Center, End }

    public enum BadgeType { Text, None, Available, Away, Busy, DoNotDisturb, Offline, Add, Remove }

    public enum Visibility { Visible, Collapsed }

    [ContentProperty(nameof(Content))]
    public class RadBadgeView : Grid
    {
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(RadBadgeView), null, propertyChanged: (b, o, n) => ((RadBadgeView)b).OnContentChanged((View)o, (View)n));
        public static readonly BindableProperty BadgeTextProperty = BindableProperty.Create(nameof(BadgeText), typeof(string), typeof(RadBadgeView), null);
        public static readonly BindableProperty BadgeVisibilityProperty = BindableProperty.Create(nameof(BadgeVisibility), typeof(Visibility), typeof(RadBadgeView), Visibility.Visible);
        /// <summary>
        /// BadgeType is only stored: the badge always shows BadgeText as a plain label, whereas
        /// Telerik's badge view draws an icon for predefined types such as Available or Busy.
        /// </summary>
        public static readonly BindableProperty BadgeTypeProperty = BindableProperty.Create(nameof(BadgeType), typeof(BadgeType), typeof(RadBadgeView), BadgeType.Text);
        public static readonly BindableProperty BadgeHorizontalPositionProperty = BindableProperty.Create(nameof(BadgeHorizontalPosition), typeof(BadgePosition), typeof(RadBadgeView), BadgePosition.End);
        public static readonly BindableProperty BadgeVerticalPositionProperty = BindableProperty.Create(nameof(BadgeVerticalPosition), typeof(BadgePosition), typeof(RadBadgeView), BadgePosition.Start);
        public static readonly BindableProperty BadgeVerticalAlignmentProperty = BindableProperty.Create(nameof(BadgeVerticalAlignment), typeof(BadgeAlignment), typeof(RadBadgeView), BadgeAlignment.Center);
        /// <summary>
        /// BadgeAnimationEasing is only stored, and this stub never animates the badge, whereas
        /// Telerik's badge view uses this easing when it animates.
        /// </summary>
        public static readonly BindableProperty BadgeAnimationEasingProperty = BindableProperty.Create(nameof(BadgeAnimationEasing), typeof(Easing), typeof(RadBadgeView), Easing.Linear);

        private readonly Label _badge = new Label();

        public RadBadgeView()
        {
            _badge.SetBinding(Label.TextProperty, new Binding(nameof(BadgeText), source: this));
            _badge.SetBinding(IsVisibleProperty, new Binding(nameof(BadgeVisibility), source: this, converter: new VisibleConverter()));
            _badge.SetBinding(HorizontalOptionsProperty, new Binding(nameof(BadgeHorizontalPosition), source: this, converter: new PositionConverter()));
            _badge.SetBinding(VerticalOptionsProperty, new Binding(nameof(BadgeVerticalPosition), source: this, converter: new PositionConverter()));
            Children.Add(_badge);
        }

        public View Content { get => (View)GetValue(ContentProperty); set => SetValue(ContentProperty, value); }
        public string BadgeText { get => (string)GetValue(BadgeTextProperty); set => SetValue(BadgeTextProperty, value); }
        public Visibility BadgeVisibility { get => (Visibility)GetValue(BadgeVisibilityProperty); set => SetValue(BadgeVisibilityProperty, value); }
        public BadgeType BadgeType { get => (BadgeType)GetValue(BadgeTypeProperty); set => SetValue(BadgeTypeProperty, value); }
        public BadgePosition BadgeHorizontalPosition { get => (BadgePosition)GetValue(BadgeHorizontalPositionProperty); set => SetValue(BadgeHorizontalPositionProperty, value); }
        public BadgePosition BadgeVerticalPosition { get => (BadgePosition)GetValue(BadgeVerticalPositionProperty); set => SetValue(BadgeVerticalPositionProperty, value); }
        public BadgeAlignment BadgeVerticalAlignment { get => (BadgeAlignment)GetValue(BadgeVerticalAlignmentProperty); set => SetValue(BadgeVerticalAlignmentProperty, value); }
        public Easing BadgeAnimationEasing { get => (Easing)GetValue(BadgeAnimationEasingProperty); set => SetValue(BadgeAnimationEasingProperty, value); }
        public string BadgeFontFamily { get => _badge.FontFamily; set => _badge.FontFamily = value; }
        public double BadgeFontSize { get => _badge.FontSize; set => _badge.FontSize = value; }
        /// <summary>
        /// BadgeCornerRadius is kept but never applied to the label, whereas Telerik's badge rounds
        /// its corners by it.
        /// </summary>
        public Thickness BadgeCornerRadius { get; set; }
        public double BadgeOffsetX { get => _badge.TranslationX; set => _badge.TranslationX = value; }
        public double BadgeMinimumWidth { get => _badge.MinimumWidthRequest; set => _badge.MinimumWidthRequest = value; }
        public double BadgeMinimumHeight { get => _badge.MinimumHeightRequest; set => _badge.MinimumHeightRequest = value; }

        private void OnContentChanged(View oldContent, View newContent)
        {
            if (oldContent != null)
                Children.Remove(oldContent);
            if (newContent != null)
                Children.Insert(0, newContent);
        }

        private class VisibleConverter : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => (Visibility)value == Visibility.Visible;
            public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => throw new NotSupportedException();
        }

        private class PositionConverter : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) =>
                (BadgePosition)value switch { BadgePosition.Start => LayoutOptions.Start, BadgePosition.Center => LayoutOptions.Center, _ => LayoutOptions.End };
            public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => throw new NotSupportedException();
        }
    }
}
