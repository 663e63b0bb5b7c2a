/*
 * Hooks each side menu item given at construction so that a selection change on one item unselects
 * every other item with a different MenuName.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using SELROZO.Anywhere.ViewModels.Models;

namespace SELROZO.Anywhere.ViewModels.Collections
{
    public class SideMenuObservableCollection : ObservableCollection<SideMenuModel>
    {
        public SideMenuObservableCollection()
        {
        }

        public SideMenuObservableCollection(IEnumerable<SideMenuModel> sideMenuModels)
            : base(sideMenuModels)
        {
            // The items are hooked once here; items added afterwards, or any item in an
            // empty-constructed collection, never trigger the clearing.
            using (IEnumerator<SideMenuModel> enumerator = Items.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    SideMenuModel item = enumerator.Current;
                    item.SelectionChanged += () => SelectionChanged?.Invoke(item);
                }
            }
        }

        public System.Action<SideMenuModel> SelectionChanged
        {
            get
            {
                // Each read returns a fresh delegate that matches on MenuName. Example: Home is
                // selected and Settings raises the event, so Home's IsSelected is set false and
                // Settings itself is left alone.
                return m =>
                {
                    foreach (SideMenuModel sideMenuModel
                        in Items.Where(x => x.MenuName != m.MenuName))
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
