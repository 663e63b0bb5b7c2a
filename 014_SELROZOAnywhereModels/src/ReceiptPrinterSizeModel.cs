using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Core.Commands;
using Newtonsoft.Json;

namespace SELROZO.Anywhere.Models
{
    /// <summary>
    /// A selectable receipt printer size. Selecting it, either from code or through the tap
    /// command, tells the owner through the SelectionChanged callback.
    /// </summary>
    [SuppressMessage("ReSharper", "UnusedMember.Global", Justification = "Models NEED public members!")]
    public class ReceiptPrinterSizeModel : Notifier
    {
        private bool _isSelected;

        public string Name { get; set; }

        public ReceiptPrinterSizes PrinterSize { get; set; }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                SetProperty(ref _isSelected, value);

                // The callback runs only when the item becomes selected, so clearing a selection
                // sends no notice.
                if (value)
                {
                    SelectionChanged?.Invoke();
                }
            }
        }

        /// <summary>
        /// Both the command and the callback are marked JsonIgnore, so only the name, size and
        /// selection state are serialized. A new command is built on every read, and each run
        /// toggles IsSelected.
        /// </summary>
        [JsonIgnore] public ICommand ItemTappedCommand => new SyncCommand(() => { IsSelected = !IsSelected; });

        [JsonIgnore] public Action SelectionChanged { get; set; }
    }
}
