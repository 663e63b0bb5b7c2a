// Stand-in for Xamarin.CommunityToolkit (not served by any registry here): a layout's state; while a state other
// than None is current, the layout shows the state view for that state instead of its own children.
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.UI.Views
{
    /// <summary>
    /// This stub's enum has only four states. The toolkit's LayoutState also has Saving, Empty and
    /// Custom.
    /// </summary>
    public enum LayoutState
    {
        None,
        Loading,
        Success,
        Error
    }

    public class StateView : ContentView
    {
        public LayoutState StateKey { get; set; }
    }

    public static class StateLayout
    {
        public static readonly BindableProperty CurrentStateProperty = BindableProperty.CreateAttached("CurrentState", typeof(LayoutState), typeof(StateLayout), LayoutState.None, propertyChanged: OnCurrentStateChanged);
        public static readonly BindableProperty StateViewsProperty = BindableProperty.CreateAttached("StateViews", typeof(IList<StateView>), typeof(StateLayout), null, defaultValueCreator: b => new List<StateView>());
        private static readonly BindableProperty OwnChildrenProperty = BindableProperty.CreateAttached("OwnChildren", typeof(IList<View>), typeof(StateLayout), null);

        public static LayoutState GetCurrentState(BindableObject layout) => (LayoutState)layout.GetValue(CurrentStateProperty);

        public static void SetCurrentState(BindableObject layout, LayoutState state) => layout.SetValue(CurrentStateProperty, state);

        public static IList<StateView> GetStateViews(BindableObject layout) => (IList<StateView>)layout.GetValue(StateViewsProperty);

        private static void OnCurrentStateChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is not Layout<View> layout)
                return;
            var own = (IList<View>)layout.GetValue(OwnChildrenProperty);
            if (own == null)
                layout.SetValue(OwnChildrenProperty, own = layout.Children.ToList());
            var stateView = GetStateViews(layout).FirstOrDefault(v => v.StateKey == (LayoutState)newValue);
            layout.Children.Clear();
            foreach (var view in (LayoutState)newValue == LayoutState.None || stateView == null ? own : new List<View> { stateView })
                layout.Children.Add(view);
        }
    }
}
