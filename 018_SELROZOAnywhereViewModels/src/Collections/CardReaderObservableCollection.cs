/*
 * Makes card reader selection exclusive by name: an item raising SelectionChanged deselects every
 * other selected item whose Name differs from its own.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using SELROZO.Anywhere.Models;

namespace SELROZO.Anywhere.ViewModels.Collections
{
    public class CardReaderObservableCollection : ObservableCollection<CardReaderModel>
    {
        public CardReaderObservableCollection()
        {
        }

        public CardReaderObservableCollection(IEnumerable<CardReaderModel> cardReaderModels)
            : base(cardReaderModels)
        {
            // Only the constructor's items are subscribed; readers added afterwards do not trigger
            // the deselection.
            foreach (CardReaderModel item in Items)
            {
                item.SelectionChanged += () => SelectionChanged?.Invoke(item);
            }
        }

        public System.Action<CardReaderModel> SelectionChanged
        {
            get
            {
                return m =>
                {
                    // Items sharing m's Name are skipped, so two readers with equal names can stay
                    // selected together.
                    foreach (CardReaderModel cardReaderModel in Items.Where(x => x.Name != m.Name))
                    {
                        if (cardReaderModel.IsSelected)
                        {
                            cardReaderModel.IsSelected = false;
                        }
                    }
                };
            }
        }
    }
}
