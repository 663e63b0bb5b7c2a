// Stand-in for Telerik UI for Xamarin, RadDataGrid (not served by any registry here): a grid with a header row and
// one row per item of ItemsSource; a text column shows an item's property, a template column its cell template.
// With AutoGenerateColumns, each public property of the items gets a text column.
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataGrid
{
    [ContentProperty(nameof(Columns))]
    public class RadDataGrid : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(RadDataGrid), null, propertyChanged: (b, o, n) => ((RadDataGrid)b).OnItemsSourceChanged((IEnumerable)o, (IEnumerable)n));
        public static readonly BindableProperty AutoGenerateColumnsProperty = BindableProperty.Create(nameof(AutoGenerateColumns), typeof(bool), typeof(RadDataGrid), true, propertyChanged: (b, o, n) => ((RadDataGrid)b).Build());

        public RadDataGrid()
        {
            Columns.CollectionChanged += (s, e) => Build();
        }

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public bool AutoGenerateColumns { get => (bool)GetValue(AutoGenerateColumnsProperty); set => SetValue(AutoGenerateColumnsProperty, value); }
        public ObservableCollection<DataGridColumn> Columns { get; } = new ObservableCollection<DataGridColumn>();

        private void OnItemsSourceChanged(IEnumerable oldItems, IEnumerable newItems)
        {
            if (oldItems is INotifyCollectionChanged oldObservable)
                oldObservable.CollectionChanged -= OnCollectionChanged;
            if (newItems is INotifyCollectionChanged newObservable)
                newObservable.CollectionChanged += OnCollectionChanged;
            Build();
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => Build();

        private void Build()
        {
            var items = ItemsSource?.Cast<object>().ToList() ?? new List<object>();
            var columns = Columns.ToList();
            if (AutoGenerateColumns && items.Count > 0)
                columns.AddRange(items[0].GetType().GetProperties().Select(p => new DataGridTextColumn { PropertyName = p.Name, HeaderText = p.Name }));
            var grid = new Grid();
            for (var c = 0; c < columns.Count; c++)
            {
                grid.ColumnDefinitions.Add(new ColumnDefinition());
                // Headers are plain bold labels. Tapping one does not sort, and there is none of
                // the filtering or selection that Telerik's grid has.
                grid.Children.Add(new Label { Text = columns[c].HeaderText, FontAttributes = FontAttributes.Bold }, c, 0);
                for (var r = 0; r < items.Count; r++)
                {
                    var cell = columns[c].CreateCell();
                    cell.BindingContext = items[r];
                    grid.Children.Add(cell, c, r + 1);
                }
            }
            Content = grid;
        }
    }

    public abstract class DataGridColumn : BindableObject
    {
        public string HeaderText { get; set; }

        internal abstract View CreateCell();
    }

    public class DataGridTextColumn : DataGridColumn
    {
        public string PropertyName { get; set; }

        internal override View CreateCell()
        {
            var label = new Label();
            label.SetBinding(Label.TextProperty, PropertyName);
            return label;
        }
    }

    public class DataGridTemplateColumn : DataGridColumn
    {
        public DataTemplate CellContentTemplate { get; set; }

        internal override View CreateCell() => CellContentTemplate?.CreateContent() as View ?? new ContentView();
    }
}
