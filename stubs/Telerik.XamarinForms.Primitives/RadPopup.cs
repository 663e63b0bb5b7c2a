// Stand-in for Telerik UI for Xamarin, RadPopup (not served by any registry here): a popup attached to a view; it
// joins the view's layout (or the layout holding the view) and is visible while IsOpen.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    public enum PlacementMode
    {
        Center, Top, Bottom, Left, Right, Relative
    }

    public enum PopupAnimationType
    {
        None, Fade, Zoom
    }

    public class RadPopup : ContentView
    {
        public static readonly BindableProperty PopupProperty = BindableProperty.CreateAttached("Popup", typeof(RadPopup), typeof(RadPopup), null, propertyChanged: OnPopupAttached);
        public static readonly BindableProperty IsOpenProperty = BindableProperty.Create(nameof(IsOpen), typeof(bool), typeof(RadPopup), false, BindingMode.TwoWay, propertyChanged: (b, o, n) => ((RadPopup)b).IsVisible = (bool)n);
        public static readonly BindableProperty IsModalProperty = BindableProperty.Create(nameof(IsModal), typeof(bool), typeof(RadPopup), false);
        public static readonly BindableProperty PlacementProperty = BindableProperty.Create(nameof(Placement), typeof(PlacementMode), typeof(RadPopup), PlacementMode.Center);
        public static readonly BindableProperty VerticalOffsetProperty = BindableProperty.Create(nameof(VerticalOffset), typeof(double), typeof(RadPopup), 0d);
        public static readonly BindableProperty AnimationTypeProperty = BindableProperty.Create(nameof(AnimationType), typeof(PopupAnimationType), typeof(RadPopup), PopupAnimationType.None);
        public static readonly BindableProperty OutsideBackgroundColorProperty = BindableProperty.Create(nameof(OutsideBackgroundColor), typeof(Color), typeof(RadPopup), Color.Default);

        public RadPopup()
        {
            IsVisible = false;
        }

        public bool IsOpen { get => (bool)GetValue(IsOpenProperty); set => SetValue(IsOpenProperty, value); }
        public bool IsModal { get => (bool)GetValue(IsModalProperty); set => SetValue(IsModalProperty, value); }
        public PlacementMode Placement { get => (PlacementMode)GetValue(PlacementProperty); set => SetValue(PlacementProperty, value); }
        public double VerticalOffset { get => (double)GetValue(VerticalOffsetProperty); set => SetValue(VerticalOffsetProperty, value); }
        public PopupAnimationType AnimationType { get => (PopupAnimationType)GetValue(AnimationTypeProperty); set => SetValue(AnimationTypeProperty, value); }
        public Color OutsideBackgroundColor { get => (Color)GetValue(OutsideBackgroundColorProperty); set => SetValue(OutsideBackgroundColorProperty, value); }

        public static RadPopup GetPopup(BindableObject view) => (RadPopup)view.GetValue(PopupProperty);

        public static void SetPopup(BindableObject view, RadPopup popup) => view.SetValue(PopupProperty, popup);

        /// <summary>
        /// This stub adds the popup as an ordinary child of the view's layout, or of the layout
        /// that holds the view, so it takes a slot there. Telerik shows a popup in an overlay.
        /// Placement, VerticalOffset, IsModal, AnimationType and OutsideBackgroundColor are only
        /// stored here; Telerik uses them to position, animate and shade the popup.
        /// </summary>
        private static void OnPopupAttached(BindableObject bindable, object oldValue, object newValue)
        {
            if (newValue is not RadPopup popup || bindable is not View target)
                return;
            if (target is Layout<View> layout)
            {
                layout.Children.Add(popup);
                return;
            }
            target.PropertyChanged += (s, e) =>
            {
                // added after the parent has taken the target in (its children can't change while it does)
                if (e.PropertyName == nameof(Parent) && target.Parent is Layout<View> parent && !parent.Children.Contains(popup))
                    Device.BeginInvokeOnMainThread(() => { if (!parent.Children.Contains(popup)) parent.Children.Add(popup); });
            };
        }
    }
}
