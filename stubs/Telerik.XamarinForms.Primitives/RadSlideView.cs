// Stand-in for Telerik UI for Xamarin, RadSlideView (not served by any registry here): shows the item at
// SelectedIndex of ItemsSource through ItemTemplate or ItemTemplateSelector.
using System.Collections;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    public class RadSlideView : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(RadSlideView), null, propertyChanged: (b, o, n) => ((RadSlideView)b).OnItemsSourceChanged(o, n));
        public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(RadSlideView), 0, BindingMode.TwoWay, propertyChanged: (b, o, n) => ((RadSlideView)b).ShowSelected());
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(RadSlideView), null, propertyChanged: (b, o, n) => ((RadSlideView)b).ShowSelected());
        public static readonly BindableProperty ItemTemplateSelectorProperty = BindableProperty.Create(nameof(ItemTemplateSelector), typeof(DataTemplateSelector), typeof(RadSlideView), null, propertyChanged: (b, o, n) => ((RadSlideView)b).ShowSelected());
        /// <summary>
        /// ShowButtons, ShowIndicators, IsSwipingEnabled and IsInfiniteScrollingEnabled are only
        /// stored in this stub. It shows the selected item alone, with no navigation buttons, no
        /// indicators and no swiping, whereas Telerik's slide view shows these and acts on them.
        /// </summary>
        public static readonly BindableProperty ShowButtonsProperty = BindableProperty.Create(nameof(ShowButtons), typeof(bool), typeof(RadSlideView), true);
        public static readonly BindableProperty ShowIndicatorsProperty = BindableProperty.Create(nameof(ShowIndicators), typeof(bool), typeof(RadSlideView), true);
        public static readonly BindableProperty IsSwipingEnabledProperty = BindableProperty.Create(nameof(IsSwipingEnabled), typeof(bool), typeof(RadSlideView), true);
        public static readonly BindableProperty IsInfiniteScrollingEnabledProperty = BindableProperty.Create(nameof(IsInfiniteScrollingEnabled), typeof(bool), typeof(RadSlideView), false);
        public static readonly BindableProperty HorizontalContentOptionsProperty = BindableProperty.Create(nameof(HorizontalContentOptions), typeof(LayoutOptions), typeof(RadSlideView), LayoutOptions.Fill, propertyChanged: (b, o, n) => ((RadSlideView)b).ShowSelected());
        public static readonly BindableProperty VerticalContentOptionsProperty = BindableProperty.Create(nameof(VerticalContentOptions), typeof(LayoutOptions), typeof(RadSlideView), LayoutOptions.Fill, propertyChanged: (b, o, n) => ((RadSlideView)b).ShowSelected());

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public int SelectedIndex { get => (int)GetValue(SelectedIndexProperty); set => SetValue(SelectedIndexProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
        public DataTemplateSelector ItemTemplateSelector { get => (DataTemplateSelector)GetValue(ItemTemplateSelectorProperty); set => SetValue(ItemTemplateSelectorProperty, value); }
        public bool ShowButtons { get => (bool)GetValue(ShowButtonsProperty); set => SetValue(ShowButtonsProperty, value); }
        public bool ShowIndicators { get => (bool)GetValue(ShowIndicatorsProperty); set => SetValue(ShowIndicatorsProperty, value); }
        public bool IsSwipingEnabled { get => (bool)GetValue(IsSwipingEnabledProperty); set => SetValue(IsSwipingEnabledProperty, value); }
        public bool IsInfiniteScrollingEnabled { get => (bool)GetValue(IsInfiniteScrollingEnabledProperty); set => SetValue(IsInfiniteScrollingEnabledProperty, value); }
        public LayoutOptions HorizontalContentOptions { get => (LayoutOptions)GetValue(HorizontalContentOptionsProperty); set => SetValue(HorizontalContentOptionsProperty, value); }
        public LayoutOptions VerticalContentOptions { get => (LayoutOptions)GetValue(VerticalContentOptionsProperty); set => SetValue(VerticalContentOptionsProperty, value); }

        // an item replaced or added in an observable source shows at once, as on the device
        private void OnItemsSourceChanged(object oldItems, object newItems)
        {
            if (oldItems is System.Collections.Specialized.INotifyCollectionChanged oldObservable)
                oldObservable.CollectionChanged -= OnCollectionChanged;
            if (newItems is System.Collections.Specialized.INotifyCollectionChanged newObservable)
                newObservable.CollectionChanged += OnCollectionChanged;
            ShowSelected();
        }

        private void OnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) => ShowSelected();

        private void ShowSelected()
        {
            var item = ItemsSource?.Cast<object>().ElementAtOrDefault(SelectedIndex);
            var template = ItemTemplateSelector?.SelectTemplate(item, this) ?? ItemTemplate;
            if (item == null || template == null)
            {
                Content = null;
                return;
            }
            var content = template.CreateContent();
            var view = content is ViewCell cell ? cell.View : content as View;
            if (view == null)
                return;
            view.BindingContext = item;
            view.HorizontalOptions = HorizontalContentOptions;
            view.VerticalOptions = VerticalContentOptions;
            Content = view;
        }
    }
}
