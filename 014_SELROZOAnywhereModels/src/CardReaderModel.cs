/*
 * Adds list-selection state to a card reader. Tapping toggles IsSelected, and the setter notifies
 * the view which field groups to show and calls back through two delegates. The ShouldShow* values
 * combine selection with the reader's kind (external, Bluetooth or Quest).
 */
using System;
using Newtonsoft.Json;
using SELROZO.Anywhere.Core.Commands;
using System.Windows.Input;

namespace SELROZO.Anywhere.Models
{
    public class CardReaderModel : CardReader
    {
        bool _isSelected;

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                // The early return keeps repeated assignments of the same value from firing the
                // callbacks and notifications.
                if (_isSelected == value)
                    return;

                SetProperty(ref _isSelected, value);

                // SelectionChanged fires only when the item becomes selected. PropChangeCallback
                // fires on both selecting and deselecting.
                if (value)
                    SelectionChanged?.Invoke();

                PropChangeCallback?.Invoke();
                // The ShouldShow* values are computed from IsSelected, so they have to be
                // re-announced by hand after it changes.
                RaisePropertyChanged(nameof(ShouldShowFields));
                RaisePropertyChanged(nameof(ShouldShowBluetoothFields));
                RaisePropertyChanged(nameof(ShouldShowFieldsQuest));
            }
        }

        public bool ShouldShowFields => IsSelected && IsExternal;
        public bool ShouldShowBluetoothFields => IsSelected && IsBluetooth;
        public bool ShouldShowFieldsQuest => IsSelected && IsQuest;

        /// <summary>
        /// Each read of this property builds a new SyncCommand whose action flips IsSelected.
        /// </summary>
        public ICommand ItemTappedCommand => new SyncCommand(() => IsSelected = !IsSelected);

        /// <summary>
        /// Both callbacks are runtime-only and are excluded from JSON.
        /// </summary>
        [JsonIgnore]
        public Action SelectionChanged { get; set; }

        [JsonIgnore]
        public Action PropChangeCallback { get; set; }
    }
}
