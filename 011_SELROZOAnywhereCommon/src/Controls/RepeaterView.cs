/*
 * Renders one child view per element of a bound collection inside a StackLayout, using
 * ItemTemplate or a DataTemplateSelector, and can place a one-unit-high BoxView separator after
 * each item. Assigning ItemsSource rebuilds every child. If the collection raises
 * CollectionChanged, additions and removals are instead patched in place by index arithmetic. That
 * arithmetic assumes each item occupies two children, the view then its separator, when
 * SeparatorVisibility is Default, and one child otherwise. Each created view, separators included,
 * raises ItemCreated, and tapping an item view runs ItemSelectedCommand with that item.
 */
namespace SELROZO.Anywhere.Common.Controls
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Windows.Input;
    using Xamarin.Forms;

    public class RepeaterView : StackLayout
    {
        /// <summary>
        /// Changes run ItemsChanged, which rebuilds all children. The default is an empty
        /// List&lt;object&gt;, so a control left unset shows nothing.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(
            "ItemSource",
            typeof(IEnumerable),
            typeof(RepeaterView),
            new List<object>(),
            BindingMode.OneWay,
            null,
            ItemsChanged);

        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(
            "ItemTemplate",
            typeof(DataTemplate),
            typeof(RepeaterView),
            default(DataTemplate),
            BindingMode.OneWay);

        public static readonly BindableProperty ItemSelectedCommandProperty = BindableProperty.Create(
            "ItemSelectedCommand",
            typeof(ICommand),
            typeof(RepeaterView),
            null,
            BindingMode.OneWay);

        /// <summary>
        /// Only the Default value adds separators, while None, the default here, adds none. The
        /// same value sets the stride used for in-place updates. Changing it after children exist
        /// does not rebuild them.
        /// </summary>
        public static readonly BindableProperty SeparatorVisibilityProperty = BindableProperty.Create(
            nameof(SeparatorVisibility),
            typeof(SeparatorVisibility),
            typeof(RepeaterView),
            SeparatorVisibility.None,
            BindingMode.OneWay);

        public static readonly BindableProperty SeparatorMarginProperty = BindableProperty.Create(
            nameof(SeparatorMargin),
            typeof(Thickness),
            typeof(RepeaterView),
            new Thickness(0, 0, 0, 0),
            BindingMode.OneWay);

        public static readonly BindableProperty SeparatorColorProperty = BindableProperty.Create(
            nameof(SeparatorColor),
            typeof(Color),
            typeof(RepeaterView),
            Color.Default,
            BindingMode.OneWay);

        public Color SeparatorColor
        {
            get => (Color)this.GetValue(SeparatorColorProperty);
            set => this.SetValue(SeparatorColorProperty, value);
        }

        public SeparatorVisibility SeparatorVisibility
        {
            get => (SeparatorVisibility)this.GetValue(SeparatorVisibilityProperty);
            set => this.SetValue(SeparatorVisibilityProperty, value);
        }

        public Thickness SeparatorMargin
        {
            get => (Thickness)this.GetValue(SeparatorMarginProperty);
            set => this.SetValue(SeparatorMarginProperty, value);
        }

        /// <summary>
        /// Raised from OnItemCreated for each added child, separator boxes included.
        /// </summary>
        public event RepeaterViewItemAddedEventHandler ItemCreated;
        public ICommand ItemSelectedCommand
        {
            get => (ICommand)this.GetValue(ItemSelectedCommandProperty);
            set => this.SetValue(ItemSelectedCommandProperty, value);
        }

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)this.GetValue(ItemsSourceProperty);
            set => this.SetValue(ItemsSourceProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)this.GetValue(ItemTemplateProperty);
            set => this.SetValue(ItemTemplateProperty, value);
        }

        /// <summary>
        /// Moves the change subscription from the old collection to the new one, then rebuilds all
        /// children from the new collection.
        /// </summary>
        private static void ItemsChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (RepeaterView)bindable;

            // Removing the handler from the old collection keeps exactly one subscription, so a
            // replaced collection can no longer edit this control.
            if (oldValue is INotifyCollectionChanged oldCollection)
            {
                oldCollection.CollectionChanged -= control.OnItemsSourceCollectionChanged;
            }

            if (newValue is INotifyCollectionChanged newCollection)
            {
                newCollection.CollectionChanged += control.OnItemsSourceCollectionChanged;
            }

            // For each item, the rebuild adds the view, raises ItemCreated, then adds the
            // separator, so children alternate item and separator when separators are on.
            control.Children.Clear();
            if (newValue != null)
            {
                foreach (var item in (IEnumerable)newValue)
                {
                    var view = control.CreateChildViewFor(item);
                    if (view == null)
                    {
                        continue;
                    }

                    control.Children.Add(view);
                    control.OnItemCreated(view);
                    control.CreateSeparator();
                }
            }

            // Asks the layout to measure and arrange its children again after they change.
            control.UpdateChildrenLayout();
            control.InvalidateLayout();
        }

        /// <summary>
        /// Overridable hook; the model passed is the view's BindingContext, which for item views is
        /// the item itself.
        /// </summary>
        protected virtual void OnItemCreated(View view)
        {
            this.ItemCreated?.Invoke(this, new RepeaterViewItemAddedEventArgs(view, view.BindingContext));
        }

        private void OnItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Reset carries no item lists, so the whole view is rebuilt. Passing the same
            // collection as both old and new unsubscribes and resubscribes, leaving one handler.
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                ItemsChanged(this, this.ItemsSource, this.ItemsSource);
                return;
            }

            // Each item occupies stride children, so item index times stride gives the child index
            // of its view.
            var stride = this.SeparatorVisibility == SeparatorVisibility.Default ? 2 : 1;
            var sendInvalidate = false;
            // Replace and Move carry both OldItems and NewItems, so they run as a removal followed
            // by an insertion.
            if (e.OldItems != null)
            {
                // Removes OldItems.Count * stride children at OldStartingIndex * stride. With
                // separators on, removing one item at index 2 removes children 4 and 5.
                for (var i = 0; i < e.OldItems.Count * stride; i++)
                {
                    this.Children.RemoveAt(e.OldStartingIndex * stride);
                }

                sendInvalidate = true;
            }

            if (e.NewItems != null)
            {
                for (var i = 0; i < e.NewItems.Count; i++)
                {
                    var view = this.CreateChildViewFor(e.NewItems[i]);
                    if (view == null)
                    {
                        return;
                    }

                    // For example, two items added at NewStartingIndex 1 with separators on go to
                    // children 2 and 4, and their separators go to 3 and 5.
                    this.Children.Insert((i + e.NewStartingIndex) * stride, view);
                    this.OnItemCreated(view);
                    // InsertSeparator does nothing when separators are off, so the following slot
                    // is then left for the next item.
                    this.InsertSeparator(((i + e.NewStartingIndex) * stride) + 1);
                }

                sendInvalidate = true;
            }

            if (sendInvalidate)
            {
                this.UpdateChildrenLayout();
                this.InvalidateLayout();
            }
        }

        /// <summary>
        /// Appends a separator at the end of Children; only the full rebuild uses it.
        /// </summary>
        private void CreateSeparator()
        {
            if (this.SeparatorVisibility == SeparatorVisibility.Default)
            {
                var separator = new BoxView() 
                { 
                    HeightRequest = 1, 
                    BackgroundColor = this.SeparatorColor,
                    Margin = this.SeparatorMargin 
                };

                this.Children.Add(separator);
                this.OnItemCreated(separator);
            }
        }

        /// <summary>
        /// Inserts a separator at a given child index; only the in-place update uses it.
        /// </summary>
        private void InsertSeparator(int index)
        {
            if (this.SeparatorVisibility == SeparatorVisibility.Default)
            {
                var separator = new BoxView()
                {
                    HeightRequest = 1,
                    BackgroundColor = this.SeparatorColor,
                    Margin = this.SeparatorMargin
                };

                this.Children.Insert(index, separator);
                this.OnItemCreated(separator);
            }
        }

        private View CreateChildViewFor(object item)
        {
            if (item == null)
            {
                return null;
            }

            DataTemplate itemTemplate;

            // A selector picks a template for each item; otherwise every item shares ItemTemplate.
            if (this.ItemTemplate is DataTemplateSelector selector)
            {
                itemTemplate = selector.SelectTemplate(item, this);
            }
            else
            {
                itemTemplate = this.ItemTemplate;
            }

            // Setting BindingContext on the template gives the view from CreateContent that item
            // as its BindingContext, which OnItemCreated then reports as the model.
            itemTemplate.SetValue(BindingContextProperty, item);
            // The template must produce a View; any other content type makes this cast throw.
            var view = (View)itemTemplate.CreateContent();
            // ItemSelectedCommand is read at tap time, so a command bound later still applies, and
            // it runs only when CanExecute returns true for the item.
            view.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(obj =>
                {
                    if(ItemSelectedCommand != null && ItemSelectedCommand.CanExecute(obj))
                    {
                        ItemSelectedCommand.Execute(obj);
                    }
                }),
                CommandParameter = item
            });

            return view;
        }
    }
}
