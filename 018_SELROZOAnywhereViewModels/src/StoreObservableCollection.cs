/*
 * Collections of stores and categories treat the "View All" entry and the specific entries as
 * mutually exclusive choices. Each collection subscribes to its items' SelectionChanged in its
 * constructor and reacts whenever an item becomes selected. A separate filter collection turns its
 * selected items into a list of filter IDs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using SELROZO.Anywhere.Models;

namespace SELROZO.Anywhere.ViewModels
{
    public class StoreObservableCollection : ObservableCollection<StoreModel>
    {
        public StoreObservableCollection()
        {
        }

        /// <summary>
        /// Hooks each given item so that its selection change is routed to the handler below, and
        /// items added after construction are not hooked.
        /// </summary>
        public StoreObservableCollection(IEnumerable<StoreModel> storeModels): base(storeModels)
        {
            foreach (StoreModel item in this.Items)
            {
                item.SelectionChanged += () =>
                {
                    SelectionChanged?.Invoke(item);
                };
            }
        }

        public Action<StoreModel> SelectionChanged
        {
            get
            {
                // Both branches require m.IsSelected, so a deselection coming back from a cleared
                // item is ignored and cannot loop.
                return m =>
                {
                    // If "View All" is selected, for example while stores A and B are selected, A
                    // and B are set to false.
                    if (m.StoreName == AllKey && m.IsSelected )
                    {
                        foreach (var store in this.Items.Where(x => x.StoreName != AllKey ))
                        {
                            store.IsSelected = false;
                        }
                    }
                    else if (m.StoreName != AllKey && m.IsSelected )
                    {
                        // If a specific store is selected, "View All" is cleared when it is
                        // present, and the other specific stores keep their selection.
                        var all = this.Items.FirstOrDefault(x => x.StoreName == AllKey );
                        if (all != null)
                        {
                            all.IsSelected = false;
                        }
                    }
                };
            }             
        }

        /// <summary>
        /// The match is on the exact display name, so an item named differently is treated as a
        /// specific store.
        /// </summary>
        private const string AllKey = "View All";
    }

    /// <summary>
    /// Follows the same "View All" exclusivity rule as the store collection, applied to categories.
    /// </summary>
    public class CategoryObservableCollection : ObservableCollection<CategoryModel>
    {
        public CategoryObservableCollection()
        {
        }

        public CategoryObservableCollection(IEnumerable<CategoryModel> categoryModels) : base(categoryModels)
        {
            foreach (CategoryModel item in this.Items)
            {
                item.SelectionChanged += () =>
                {
                    SelectionChanged?.Invoke(item);
                };
            }
        }

        public Action<CategoryModel> SelectionChanged
        {
            get
            {
                return m =>
                {
                    // Selecting "View All" clears every specific category, and selecting a
                    // specific category clears "View All".
                    if (m.CategoryName == AllKey && m.IsSelected)
                    {
                        foreach (var category in this.Items.Where(x => x.CategoryName != AllKey))
                        {
                            category.IsSelected = false;
                        }
                    }
                    else if (m.CategoryName != AllKey && m.IsSelected)
                    {
                        var all = this.Items.FirstOrDefault(x => x.CategoryName == AllKey);
                        if (all != null)
                        {
                            all.IsSelected = false;
                        }
                    }
                };
            }
        }

        private const string AllKey = "View All";
    }

    public class FilterItemsObservableCollection : ObservableCollection<FilterItem>
    {
        public FilterItemsObservableCollection()
        {
        }

        public FilterItemsObservableCollection(IEnumerable<FilterItem> filterItems) : base(filterItems)
        {
        }

        public IList<string> GetFilterString()
        {
            var items = this.Items;
            // Returns the FilterID of each selected item in collection order, and returns an empty
            // list when nothing is selected.
            return items?.Where(i => i.IsSelected).Select(i => i.FilterID).ToList();
        }
    }
}
