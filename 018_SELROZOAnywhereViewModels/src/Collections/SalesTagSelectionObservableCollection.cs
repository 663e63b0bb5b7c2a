/*
 * Clears other selected sales tags whenever one tag reports a selection change, so selection acts
 * as a single choice among tags with distinct names.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using SELROZO.Anywhere.ViewModels.Models;

namespace SELROZO.Anywhere.ViewModels.Collections
{
    public class SalesTagSelectionObservableCollection : ObservableCollection<SalesTagModel>
    {
        public SalesTagSelectionObservableCollection()
        {
        }

        /// <summary>
        /// Only tags passed here get a handler; the empty constructor and tags added later are not
        /// hooked. Copying Current into a local gives each handler its own tag.
        /// </summary>
        public SalesTagSelectionObservableCollection(IEnumerable<SalesTagModel> salesTagModels)
            : base(salesTagModels)
        {
            using (IEnumerator<SalesTagModel> enumerator = Items.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    SalesTagModel item = enumerator.Current;
                    item.SelectionChanged += () => SelectionChanged?.Invoke(item);
                }
            }
        }

        public System.Action<SalesTagModel> SelectionChanged
        {
            get
            {
                // A new delegate is built on each read, and it compares tags by Name, so tags
                // sharing the raising tag's name keep their state. Example: A is selected and C
                // raises the event, so A is cleared and unselected B is skipped.
                return m =>
                {
                    foreach (SalesTagModel sideMenuModel
                        in Items.Where(x => x.Name != m.Name))
                    {
                        if (sideMenuModel.IsSelected)
                        {
                            sideMenuModel.IsSelected = false;
                        }
                    }
                };
            }
        }
    }
}
