/*
 * Shows and hides a ContentView by animating its Scale between 0 and 1 whenever the bindable
 * IsVisible property changes. Attaching sets the two positions and collapses the view to scale 0.
 * The property-changed callback passes the new value to the private ExecuteAnimation(bool).
 * Showing makes the view visible, then grows it over FoldOutTime milliseconds. Hiding shrinks it
 * over FoldInTime milliseconds, and the finish callback then sets the view invisible.
 */
using System;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views.Behaviors
{
    public class AnimateScaleBehavior : BehaviorBase<ContentView>
    {
        public double FoldInPosition;

        public double FoldOutPosition;

        protected override void OnAttachedTo(ContentView bindable)
        {
            base.OnAttachedTo(bindable);

            FoldOutPosition = 1;
            FoldInPosition = 0;
            // Only Scale is reset here, and the view's own IsVisible is left unchanged.
            AssociatedObject.Scale = FoldInPosition;
        }

        public int FoldInTime
        {
            get => (int)GetValue(FoldInTimeProperty);
            set => SetValue(FoldInTimeProperty, value);
        }

        public int FoldOutTime
        {
            get => (int)GetValue(FoldOutTimeProperty);
            set => SetValue(FoldOutTimeProperty, value);
        }

        public bool IsVisible
        {
            get => (bool)GetValue(IsVisibleProperty);
            set => SetValue(IsVisibleProperty, value);
        }

        public void ExecuteAnimation(double start, double end, uint runningTime)
        {
            var animation = new Animation(d => AssociatedObject.Scale = d, start, end, Easing.SinOut, null);
            // The animation is committed on the view under the name "Unfold", with a 16 ms frame
            // rate and runningTime as its length.
            animation.Commit(
                AssociatedObject,
                "Unfold",
                16,
                runningTime,
                null,
                (d, b) =>
                {
                    // The finish check compares against the collapsed value, so a grow that ends
                    // at 1 leaves the view shown. A shrink that ends at 0 hides it.
                    if (AssociatedObject.Scale.Equals(FoldInPosition))
                        AssociatedObject.IsVisible = false;
                },
                null);
        }

        /// <summary>
        /// Binds TwoWay by default, and changes to the value start the animations through
        /// OnIsVisibleChanged.
        /// </summary>
        public static readonly BindableProperty IsVisibleProperty =
            BindableProperty.Create(
                "IsVisible",
                typeof(bool),
                typeof(AnimateScaleBehavior),
                defaultValue: false,
                defaultBindingMode: BindingMode.TwoWay,
                propertyChanged: OnIsVisibleChanged);

        /// <summary>
        /// The defaults are 150 ms to hide here and 250 ms to show.
        /// </summary>
        public static readonly BindableProperty FoldInTimeProperty = BindableProperty.Create(
            "FoldInTime",
            typeof(int),
            typeof(AnimateScaleBehavior),
            defaultValue: 150,
            defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty FoldOutTimeProperty = BindableProperty.Create(
            "FoldOutTime",
            typeof(int),
            typeof(AnimateScaleBehavior),
            defaultValue: 250,
            defaultBindingMode: BindingMode.TwoWay);

        static void OnIsVisibleChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as AnimateScaleBehavior)?.ExecuteAnimation((bool)newValue);
        }

        void ExecuteAnimation(bool show)
        {
            if (show)
            {
                // The view is made visible before growing, so the grow can be seen from scale 0.
                AssociatedObject.IsVisible = true;
                ExecuteAnimation(FoldInPosition, FoldOutPosition, (uint)FoldOutTime);
            }
            else
            {
                ExecuteAnimation(FoldOutPosition, FoldInPosition, (uint)FoldInTime);
            }
        }
    }
}
