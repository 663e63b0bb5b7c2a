// Stand-in for Telerik UI for Xamarin, RadAutoCompleteView (not served by any registry here): an entry whose text
// filters ItemsSource (by TextSearchPath, else DisplayMemberPath, else the item's text) into FilteredItems, shown
// as suggestions; tapping one takes its text and raises SuggestionItemSelected.
using System.Collections;
using System.Collections.ObjectModel;
using Telerik.XamarinForms.Input.AutoComplete;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public class RadAutoCompleteView : ContentView
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(RadAutoCompleteView), string.Empty, BindingMode.TwoWay, propertyChanged: (b, o, n) => ((RadAutoCompleteView)b).OnTextChanged((string)o, (string)n));
        public static readonly BindableProperty WatermarkProperty = BindableProperty.Create(nameof(Watermark), typeof(string), typeof(RadAutoCompleteView), null);
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(RadAutoCompleteView), null, propertyChanged: (b, o, n) => ((RadAutoCompleteView)b).Filter());
        public static readonly BindableProperty TextSearchPathProperty = BindableProperty.Create(nameof(TextSearchPath), typeof(string), typeof(RadAutoCompleteView), null);
        public static readonly BindableProperty DisplayMemberPathProperty = BindableProperty.Create(nameof(DisplayMemberPath), typeof(string), typeof(RadAutoCompleteView), null);
        public static readonly BindableProperty SearchThresholdProperty = BindableProperty.Create(nameof(SearchThreshold), typeof(int), typeof(RadAutoCompleteView), 1);
        public static readonly BindableProperty ShowBusyIndicatorProperty = BindableProperty.Create(nameof(ShowBusyIndicator), typeof(bool), typeof(RadAutoCompleteView), false);
        public static readonly BindableProperty SuggestionItemTemplateProperty = BindableProperty.Create(nameof(SuggestionItemTemplate), typeof(DataTemplate), typeof(RadAutoCompleteView), null, propertyChanged: (b, o, n) => ((RadAutoCompleteView)b).ShowRows());
        public static readonly BindableProperty SuggestionViewTemplateProperty = BindableProperty.Create(nameof(SuggestionViewTemplate), typeof(DataTemplate), typeof(RadAutoCompleteView), null, propertyChanged: (b, o, n) => ((RadAutoCompleteView)b).ShowRows());

        private readonly Entry _entry = new Entry();
        /// <summary>
        /// Suggestions appear inline under the entry, in the same stack, and push later content
        /// down, rather than in a drop-down over the page as in Telerik's control.
        /// </summary>
        private readonly ContentView _suggestions = new ContentView { IsVisible = false };

        public RadAutoCompleteView()
        {
            _entry.SetBinding(Entry.TextProperty, new Binding(nameof(Text), BindingMode.TwoWay, source: this));
            _entry.SetBinding(Entry.PlaceholderProperty, new Binding(nameof(Watermark), source: this));
            var busy = new ActivityIndicator { IsRunning = true };
            busy.SetBinding(IsVisibleProperty, new Binding(nameof(ShowBusyIndicator), source: this));
            Content = new StackLayout { Spacing = 0, Children = { _entry, busy, _suggestions } };
        }

        public event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<SuggestionItemSelectedEventArgs> SuggestionItemSelected;

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public string Watermark { get => (string)GetValue(WatermarkProperty); set => SetValue(WatermarkProperty, value); }
        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public string TextSearchPath { get => (string)GetValue(TextSearchPathProperty); set => SetValue(TextSearchPathProperty, value); }
        public string DisplayMemberPath { get => (string)GetValue(DisplayMemberPathProperty); set => SetValue(DisplayMemberPathProperty, value); }
        public int SearchThreshold { get => (int)GetValue(SearchThresholdProperty); set => SetValue(SearchThresholdProperty, value); }
        public bool ShowBusyIndicator { get => (bool)GetValue(ShowBusyIndicatorProperty); set => SetValue(ShowBusyIndicatorProperty, value); }
        public DataTemplate SuggestionItemTemplate { get => (DataTemplate)GetValue(SuggestionItemTemplateProperty); set => SetValue(SuggestionItemTemplateProperty, value); }
        public DataTemplate SuggestionViewTemplate { get => (DataTemplate)GetValue(SuggestionViewTemplateProperty); set => SetValue(SuggestionViewTemplateProperty, value); }

        public string SearchText => Text;

        public ObservableCollection<object> FilteredItems { get; } = new ObservableCollection<object>();

        public void ShowSuggestions() => _suggestions.IsVisible = true;

        public void HideSuggestions() => _suggestions.IsVisible = false;

        private void OnTextChanged(string oldText, string newText)
        {
            TextChanged?.Invoke(this, new TextChangedEventArgs(oldText, newText));
            Filter();
        }

        private void Filter()
        {
            var text = Text ?? string.Empty;
            FilteredItems.Clear();
            if (text.Length >= SearchThreshold && ItemsSource != null)
            {
                foreach (var item in ItemsSource)
                {
                    if (GetText(item, TextSearchPath ?? DisplayMemberPath)?.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0)
                        FilteredItems.Add(item);
                }
            }
            ShowRows();
            _suggestions.IsVisible = FilteredItems.Count > 0;
        }

        private void ShowRows()
        {
            if (SuggestionViewTemplate != null)
            {
                _suggestions.Content ??= SuggestionViewTemplate.CreateContent() as View;
                return;
            }
            var rows = new StackLayout();
            foreach (var item in FilteredItems)
            {
                var content = SuggestionItemTemplate?.CreateContent();
                var row = content is ViewCell cell ? cell.View : content as View;
                row ??= new Label { Text = GetText(item, DisplayMemberPath) };
                row.BindingContext = item;
                row.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => Select(item)) });
                rows.Children.Add(row);
            }
            _suggestions.Content = rows;
        }

        private void Select(object item)
        {
            Text = GetText(item, DisplayMemberPath ?? TextSearchPath);
            HideSuggestions();
            SuggestionItemSelected?.Invoke(this, new SuggestionItemSelectedEventArgs(item));
        }

        private static string GetText(object item, string path) =>
            (path == null ? item : item?.GetType().GetProperty(path)?.GetValue(item))?.ToString();
    }
}

namespace Telerik.XamarinForms.Input.AutoComplete
{
    public class SuggestionItemSelectedEventArgs : EventArgs
    {
        public SuggestionItemSelectedEventArgs(object dataItem)
        {
            DataItem = dataItem;
        }

        public object DataItem { get; }
    }
}
