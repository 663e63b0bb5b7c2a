/*
 * Builds in code the app-bar button: a horizontal stack holding a Telerik badge view whose content
 * is a RadButton. Both the stack's tap and the button run ButtonCommand. The button text,
 * visibility, enabled state and text color bind to the binding context by name, and the badge text
 * binds to BadgeCount. PlatformIdiomValue supplies the badge font size, offset, minimum size and
 * corner radius. The badge stays collapsed until a data trigger, driven by CutOffConverter, makes
 * it visible. FindStaticResource looks up resources in the view before the application.
 */
using System;

using Telerik.XamarinForms.Common;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Primitives;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.ContentViews
{
    public partial class MainView : ContentView
    {
        // Builds the app-bar button with its count badge.
        private View LoadAppBarButtonTemplate()
        {
            // These flags are computed once and passed to every PlatformIdiomValue call. On a
            // platform other than Android or iOS, the size setters below are all skipped.
            bool isIos = Device.RuntimePlatform == Device.iOS;
            bool isAndroid = Device.RuntimePlatform == Device.Android;
            bool isPhone = Device.Idiom == TargetIdiom.Phone;
            bool isTablet = Device.Idiom == TargetIdiom.Tablet;

            var content = new ContentView();

            var stack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            if (isTablet)
            {
                stack.Padding = new Thickness(20, 0, 0, 0);
            }

            // The tap recognizer on the stack runs the same ButtonCommand as the button, so taps
            // on the stack outside the button also trigger it.
            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ButtonCommand"));
            stack.GestureRecognizers.Add(tap);

            var badge = new RadBadgeView();
            badge.SetBinding(RadBadgeView.BadgeTextProperty, new Binding("BadgeCount"));
            badge.SetValue(Element.AutomationIdProperty, "BadgeIconAndBadgeCount");
            badge.SetValue(RadBadgeView.BadgeHorizontalPositionProperty, BadgePosition.End);
            badge.SetValue(RadBadgeView.BadgeVerticalPositionProperty, BadgePosition.Start);
            badge.SetValue(RadBadgeView.BadgeVerticalAlignmentProperty, BadgeAlignment.Center);
            // The badge starts collapsed. Only visibleTrigger sets it to Visible, and the
            // collapsed value returns when the trigger condition stops holding.
            badge.SetValue(RadBadgeView.BadgeVisibilityProperty, Visibility.Collapsed);
            // IsVisible hides the whole badge view when ButtonVisible is false, including the
            // button it wraps.
            badge.SetBinding(VisualElement.IsVisibleProperty, new Binding("ButtonVisible"));
            badge.SetValue(RadBadgeView.BadgeTypeProperty, BadgeType.None);

            if (isIos)
            {
                badge.BadgeFontFamily = "Roboto-Medium";
            }
            else if (isAndroid)
            {
                badge.BadgeFontFamily = "Fonts/Roboto-Medium";
            }

            // The arguments are ordered (android, iosPhone, iosTablet), so this gives 12 on
            // Android, 12 on an iOS phone and 14 on an iOS tablet. A null result leaves the
            // control's own default in place.
            double? fontSize = PlatformIdiomValue(isIos, isAndroid, isPhone, isTablet, 12, 12, 14);
            if (fontSize.HasValue)
            {
                badge.BadgeFontSize = fontSize.Value;
            }

            badge.SetValue(RadBadgeView.BadgeAnimationEasingProperty, new EasingTypeConverter().ConvertFromInvariantString("BounceOut"));

            // Only an iOS tablet shifts the badge, by -3 horizontally. Android and iOS phones use
            // 0.
            double? offsetX = PlatformIdiomValue(isIos, isAndroid, isPhone, isTablet, 0, 0, -3);
            if (offsetX.HasValue)
            {
                badge.BadgeOffsetX = offsetX.Value;
            }

            double? minimumHeight = PlatformIdiomValue(isIos, isAndroid, isPhone, isTablet, 15, 15, 20);
            if (minimumHeight.HasValue)
            {
                badge.BadgeMinimumHeight = minimumHeight.Value;
            }

            double? minimumWidth = PlatformIdiomValue(isIos, isAndroid, isPhone, isTablet, 15, 15, 20);
            if (minimumWidth.HasValue)
            {
                badge.BadgeMinimumWidth = minimumWidth.Value;
            }

            // The radius is half the minimum size: 7.5 of 15 on Android and iOS phones, and 10 of
            // 20 on an iOS tablet.
            double? cornerRadius = PlatformIdiomValue(isIos, isAndroid, isPhone, isTablet, 7.5, 7.5, 10);
            if (cornerRadius.HasValue)
            {
                badge.BadgeCornerRadius = new Thickness(cornerRadius.Value);
            }

            // The trigger fires when CutOffConverter, given parameter "0", turns BadgeCount into a
            // value matching "true". If the resource is missing, the binding has no converter and
            // the raw count is compared.
            var visibleTrigger = new DataTrigger(typeof(RadBadgeView))
            {
                Binding = new Binding("BadgeCount")
                {
                    Converter = (IValueConverter)FindStaticResource("CutOffConverter"),
                    ConverterParameter = "0"
                },
                Value = "true"
            };
            visibleTrigger.Setters.Add(new Setter
            {
                Property = RadBadgeView.BadgeVisibilityProperty,
                Value = Visibility.Visible
            });
            badge.Triggers.Add(visibleTrigger);

            var button = new RadButton
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center
            };
            button.SetBinding(Button.TextProperty, new Binding("ButtonText", BindingMode.OneWay));

            // A value of -1 clears the size request so the platform sizes the button. Android
            // phones get a height of 30, while iOS phones and all tablets get -1. Width is 30 on
            // Android and -1 on iOS, for both phones and tablets.
            if (isPhone)
            {
                if (isAndroid)
                {
                    button.HeightRequest = 30;
                }
                else if (isIos)
                {
                    button.HeightRequest = -1;
                }
            }
            else if (isTablet)
            {
                button.HeightRequest = -1;
            }

            if (isPhone || isTablet)
            {
                if (isAndroid)
                {
                    button.WidthRequest = 30;
                }
                else if (isIos)
                {
                    button.WidthRequest = -1;
                }
            }

            button.SetValue(RadButton.HorizontalContentAlignmentProperty, TextAlignment.End);
            button.SetValue(RadButton.VerticalContentAlignmentProperty, TextAlignment.Center);
            button.SetBinding(Button.CommandProperty, new Binding("ButtonCommand"));
            button.SetBinding(VisualElement.IsVisibleProperty, new Binding("ButtonVisible"));
            button.SetBinding(VisualElement.IsEnabledProperty, new Binding("ButtonEnabled"));
            button.SetBinding(Button.TextColorProperty, new Binding("TextColor"));
            // The style is assigned after the local values, but values set directly on the button
            // still take precedence over the style's setters.
            button.Style = (Style)FindStaticResource("AppBarButtonStyle");

            // The button becomes the badge's content, so the badge is placed at the button's top
            // end corner.
            badge.SetValue(RadBadgeView.ContentProperty, button);
            stack.Children.Add(badge);
            content.Content = stack;
            return content;
        }

        /// <summary>
        /// Android always gets the android value, whatever the idiom. On iOS the tablet check comes
        /// before the phone check, and any other iOS idiom or non-Android platform yields null.
        /// </summary>
        private static double? PlatformIdiomValue(bool isIos, bool isAndroid, bool isPhone, bool isTablet, double android, double iosPhone, double iosTablet)
        {
            if (isIos)
            {
                if (isTablet)
                {
                    return iosTablet;
                }
                if (isPhone)
                {
                    return iosPhone;
                }
                return null;
            }
            if (isAndroid)
            {
                return android;
            }
            return null;
        }

        /// <summary>
        /// Returns null when the key is in neither dictionary. The callers cast directly, so they
        /// end up with a null converter or a null style.
        /// </summary>
        private object FindStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }
            return null;
        }
    }
}
