// Stand-in for Telerik UI for Xamarin, RadListView (not served by any registry here): builds one row per item of
// ItemsSource (sorted by SortDescriptors) through ItemTemplate, in a stack or in rows of SpanCount for a grid
// layout; a tap on a row selects it and raises ItemTapped and SelectionChanged; a drag (Reorder) raises ReorderEnded.
// With IsItemSwipeEnabled, a row holds its ItemSwipeContentTemplate's content (under the item on a device) after the
// item; with no touch to swipe the item aside, both are shown.
using System.Collections;
using System.Collections.Specialized;
using Telerik.XamarinForms.Common;
using Telerik.XamarinForms.DataControls.ListView;
using Telerik.XamarinForms.DataControls.ListView.Commands;
using Xamarin.Forms;
using SelectionMode = Telerik.XamarinForms.DataControls.ListView.SelectionMode;

namespace Telerik.XamarinForms.DataControls
{
    public class RadListView : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(RadListView), null, propertyChanged: (b, o, n) => ((RadListView)b).OnItemsSourceChanged((IEnumerable)o, (IEnumerable)n));
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(RadListView), null, propertyChanged: (b, o, n) => ((RadListView)b).BuildRows());
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(RadListView), null, BindingMode.TwoWay, propertyChanged: (b, o, n) => ((RadListView)b).OnSelectedItemChanged(o, n));
        public static readonly BindableProperty SelectionModeProperty = BindableProperty.Create(nameof(SelectionMode), typeof(SelectionMode), typeof(RadListView), SelectionMode.Single);
        public static readonly BindableProperty LayoutDefinitionProperty = BindableProperty.Create(nameof(LayoutDefinition), typeof(ListViewLayoutBase), typeof(RadListView), null, propertyChanged: (b, o, n) => ((RadListView)b).BuildRows());
        public static readonly BindableProperty ItemStyleProperty = BindableProperty.Create(nameof(ItemStyle), typeof(ListViewItemStyle), typeof(RadListView), null, propertyChanged: (b, o, n) => ((RadListView)b).ApplyStyles());
        public static readonly BindableProperty SelectedItemStyleProperty = BindableProperty.Create(nameof(SelectedItemStyle), typeof(ListViewItemStyle), typeof(RadListView), null, propertyChanged: (b, o, n) => ((RadListView)b).ApplyStyles());
        /// <summary>
        /// Telerik's list restyles a row while it is pressed, but this stub stores PressedItemStyle
        /// and never applies it.
        /// </summary>
        public static readonly BindableProperty PressedItemStyleProperty = BindableProperty.Create(nameof(PressedItemStyle), typeof(ListViewItemStyle), typeof(RadListView), null);
        public static readonly BindableProperty IsItemSwipeEnabledProperty = BindableProperty.Create(nameof(IsItemSwipeEnabled), typeof(bool), typeof(RadListView), false, propertyChanged: (b, o, n) => ((RadListView)b).BuildRows());
        public static readonly BindableProperty ItemSwipeContentTemplateProperty = BindableProperty.Create(nameof(ItemSwipeContentTemplate), typeof(DataTemplate), typeof(RadListView), null, propertyChanged: (b, o, n) => ((RadListView)b).BuildRows());
        public static readonly BindableProperty SortDescriptorsProperty = BindableProperty.Create(nameof(SortDescriptors), typeof(IEnumerable<SortDescriptorBase>), typeof(RadListView), null, propertyChanged: (b, o, n) => ((RadListView)b).BuildRows());

        private readonly Dictionary<View, object> _rows = new Dictionary<View, object>();

        public event EventHandler<ItemTapEventArgs> ItemTapped;
        public event EventHandler<NotifyCollectionChangedEventArgs> SelectionChanged;
        // Raised by a swipe, which needs a touch renderer; with none it is never raised.
        public event EventHandler<ItemSwipeCompletedEventArgs> ItemSwipeCompleted { add { } remove { } }
        public event EventHandler<ReorderEndedCommandContext> ReorderEnded;

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        public SelectionMode SelectionMode { get => (SelectionMode)GetValue(SelectionModeProperty); set => SetValue(SelectionModeProperty, value); }
        public ListViewLayoutBase LayoutDefinition { get => (ListViewLayoutBase)GetValue(LayoutDefinitionProperty); set => SetValue(LayoutDefinitionProperty, value); }
        public ListViewItemStyle ItemStyle { get => (ListViewItemStyle)GetValue(ItemStyleProperty); set => SetValue(ItemStyleProperty, value); }
        public ListViewItemStyle SelectedItemStyle { get => (ListViewItemStyle)GetValue(SelectedItemStyleProperty); set => SetValue(SelectedItemStyleProperty, value); }
        public ListViewItemStyle PressedItemStyle { get => (ListViewItemStyle)GetValue(PressedItemStyleProperty); set => SetValue(PressedItemStyleProperty, value); }
        public bool IsItemSwipeEnabled { get => (bool)GetValue(IsItemSwipeEnabledProperty); set => SetValue(IsItemSwipeEnabledProperty, value); }
        public DataTemplate ItemSwipeContentTemplate { get => (DataTemplate)GetValue(ItemSwipeContentTemplateProperty); set => SetValue(ItemSwipeContentTemplateProperty, value); }
        public IEnumerable<SortDescriptorBase> SortDescriptors { get => (IEnumerable<SortDescriptorBase>)GetValue(SortDescriptorsProperty); set => SetValue(SortDescriptorsProperty, value); }

        // Swiping needs a touch renderer; with none, no swipe is ever open, so there is none to end.
        public void EndItemSwipe(bool animate = true)
        {
        }

        // A drag of one row onto another (the list is not grouped: both rows are in the one group, the items).
        public void Reorder(object item, object destinationItem, ItemReorderPlacement placement)
        {
            ReorderEnded?.Invoke(this, new ReorderEndedCommandContext { Item = item, DestinationItem = destinationItem, Group = ItemsSource, DestinationGroup = ItemsSource, Placement = placement });
        }

        private void OnItemsSourceChanged(IEnumerable oldItems, IEnumerable newItems)
        {
            if (oldItems is INotifyCollectionChanged oldObservable)
                oldObservable.CollectionChanged -= OnCollectionChanged;
            if (newItems is INotifyCollectionChanged newObservable)
                newObservable.CollectionChanged += OnCollectionChanged;
            // rows are realized when the list lays out, after the work that set the items (as on a device)
            Device.BeginInvokeOnMainThread(BuildRows);
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => BuildRows();

        /// <summary>
        /// Rows are built for every item at once and rebuilt in full on each change, with none of
        /// the virtualization that Telerik's list does.
        /// </summary>
        private void BuildRows()
        {
            _rows.Clear();
            var items = ItemsSource?.Cast<object>() ?? Enumerable.Empty<object>();
            foreach (var descriptor in (SortDescriptors ?? Enumerable.Empty<SortDescriptorBase>()).Reverse())
                items = descriptor.Sort(items).Cast<object>();
            // ItemLength is ignored, and each grid line is a horizontal stack sized by its own
            // rows, so items do not get the equal-width columns that Telerik's grid layout gives
            // them.
            var span = LayoutDefinition is ListViewGridLayout grid ? Math.Max(1, grid.SpanCount) : 1;
            // The stack is not wrapped in a ScrollView, so unlike Telerik's list it does not
            // scroll on its own.
            var stack = new StackLayout { Spacing = (LayoutDefinition as ListViewLinearLayout)?.VerticalItemSpacing ?? 0 };
            StackLayout line = null;
            foreach (var item in items)
            {
                var row = CreateRow(item);
                if (span == 1)
                {
                    stack.Children.Add(row);
                    continue;
                }
                if (line == null || line.Children.Count == span)
                    stack.Children.Add(line = new StackLayout { Orientation = StackOrientation.Horizontal });
                line.Children.Add(row);
            }
            Content = stack;
            ApplyStyles();
        }

        private View CreateRow(object item)
        {
            var template = ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, this) : ItemTemplate;
            var content = template?.CreateContent();
            View row;
            if (content is ViewCell cell)
            {
                cell.BindingContext = item;
                row = cell.View;
                cell.View = null;
            }
            else
            {
                row = content as View ?? new Label { Text = item?.ToString() };
            }
            row.BindingContext = item;
            if (IsItemSwipeEnabled && ItemSwipeContentTemplate?.CreateContent() is View swipeContent)
                row = new Grid { BindingContext = item, Children = { row, swipeContent } };
            row.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => OnRowTapped(item)) });
            _rows[row] = item;
            return row;
        }

        private void OnRowTapped(object item)
        {
            // Multiple acts like Single here: each tap replaces SelectedItem, whereas Telerik
            // keeps several items selected in Multiple mode.
            if (SelectionMode != SelectionMode.None)
                SelectedItem = item;
            ItemTapped?.Invoke(this, new ItemTapEventArgs(item));
        }

        private void OnSelectedItemChanged(object oldItem, object newItem)
        {
            ApplyStyles();
            var removed = oldItem == null ? new List<object>() : new List<object> { oldItem };
            var added = newItem == null ? new List<object>() : new List<object> { newItem };
            SelectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, added, removed));
        }

        private void ApplyStyles()
        {
            foreach (var row in _rows)
            {
                var style = Equals(row.Value, SelectedItem) && SelectedItemStyle != null ? SelectedItemStyle : ItemStyle;
                if (style != null && style.IsSet(ListViewItemStyle.BackgroundColorProperty))
                    row.Key.BackgroundColor = style.BackgroundColor;
            }
        }
    }
}
