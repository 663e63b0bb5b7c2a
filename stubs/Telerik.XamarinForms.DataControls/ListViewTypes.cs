// Stand-in for Telerik UI for Xamarin, RadListView's cells, layouts, styles and event data (not served by any
// registry here).
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataControls.ListView
{
    public enum SelectionMode
    {
        None,
        Single,
        Multiple
    }

    public enum Location
    {
        None,
        Top,
        Bottom,
        All
    }

    public abstract class ListViewLayoutBase : BindableObject
    {
    }

    public class ListViewLinearLayout : ListViewLayoutBase
    {
        public double VerticalItemSpacing { get; set; }
    }

    public class ListViewGridLayout : ListViewLayoutBase
    {
        public int SpanCount { get; set; } = 1;
        public double ItemLength { get; set; } = -1;
    }

    public class ListViewCell : ViewCell
    {
    }

    public class ListViewTemplateCell : ListViewCell
    {
    }

    public class ListViewTextCell : ListViewCell
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(ListViewTextCell), null);

        public ListViewTextCell()
        {
            var label = new Label();
            label.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
            View = label;
        }

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
    }

    /// <summary>
    /// Only BackgroundColor is a bindable property here, and it is the only part of a style that
    /// this RadListView applies. BorderColor, BorderWidth, BorderLocation and TextCellTextColor are
    /// stored but never drawn, unlike Telerik's list, which draws them.
    /// </summary>
    public class ListViewItemStyle : BindableObject
    {
        public static readonly BindableProperty BackgroundColorProperty = BindableProperty.Create(nameof(BackgroundColor), typeof(Color), typeof(ListViewItemStyle), Color.Default);

        public Color BackgroundColor { get => (Color)GetValue(BackgroundColorProperty); set => SetValue(BackgroundColorProperty, value); }
        public Color BorderColor { get; set; }
        public double BorderWidth { get; set; }
        public Location BorderLocation { get; set; }
        public Color TextCellTextColor { get; set; }
    }

    public enum ItemReorderPlacement
    {
        Before,
        After
    }

    public class ItemTapEventArgs : EventArgs
    {
        public ItemTapEventArgs(object item)
        {
            Item = item;
        }

        public object Item { get; }
    }

    public class ItemSwipeCompletedEventArgs : EventArgs
    {
        public object Item { get; set; }
        public double Offset { get; set; }
    }
}

namespace Telerik.XamarinForms.DataControls.ListView.Commands
{
    public class ReorderEndedCommandContext
    {
        public object Item { get; set; }
        public object DestinationItem { get; set; }
        public object Group { get; set; }
        public object DestinationGroup { get; set; }
        public ItemReorderPlacement Placement { get; set; }
    }
}
