/*
 * Keeps auto-print choices exclusive by name: when an item raises SelectionChanged, every other
 * selected item whose Name differs is deselected.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using SELROZO.Anywhere.ViewModels.Models;

namespace SELROZO.Anywhere.ViewModels.Collections
{
    public class AutoPrintSelectionObservableCollection : ObservableCollection<AutoPrintModel>
    {
        public AutoPrintSelectionObservableCollection()
        {
        }

        public AutoPrintSelectionObservableCollection(IEnumerable<AutoPrintModel> autoPrintModels)
            : base(autoPrintModels)
        {
            // Only the items passed here are subscribed; items added later through Add or Insert
            // are not wired to the handler.
            foreach (AutoPrintModel item in Items)
            {
                item.SelectionChanged += () => SelectionChanged?.Invoke(item);
            }
        }

        public System.Action<AutoPrintModel> SelectionChanged
        {
            get
            {
                // Clears the other items even when m itself has just been deselected, and skips
                // items sharing m's Name.
                return m =>
                {
                    foreach (AutoPrintModel autoPrintModel in Items.Where(x => x.Name != m.Name))
                    {
                        if (autoPrintModel.IsSelected)
                        {
                            autoPrintModel.IsSelected = false;
                        }
                    }
                };
            }
        }
    }
}
