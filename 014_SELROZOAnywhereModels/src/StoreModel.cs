using System;
using System.Windows.Input;
using Newtonsoft.Json;
using SELROZO.Anywhere.Core;

namespace SELROZO.Anywhere.Models
{
    public class StoreModel : Store
    {
        private bool _isSelected;

        /// <summary>
        /// True if the store is selected.
        /// </summary>
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (value == _isSelected)
                    return;
                SetProperty(ref _isSelected, value);
                SelectionChanged?.Invoke();
            }
        }
        
        /// <summary>
        /// Command for item tapped.
        /// </summary>
        public ICommand ItemTappedCommand { get; set; }
        /// <summary>
        /// Action for selection changed
        /// </summary>
        [JsonIgnore]
        public Action SelectionChanged { get; set; }
    }
}
