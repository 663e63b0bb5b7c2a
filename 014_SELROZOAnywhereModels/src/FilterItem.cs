/*
 * Selectable filter entry with a remove command. Selection changes invoke SelectedAction.
 */
using System;
using System.Windows.Input;
using SELROZO.Anywhere.Core;

namespace SELROZO.Anywhere.Models
{
    public class FilterItem : Notifier
    {
        bool _isSelected;
        public string FilterName { get; set; }
        public string FilterID { get; set; }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                // A changed value is written straight to the field, and SelectedAction is invoked
                // without going through SetProperty.
                if (value == _isSelected)
                    return;
                _isSelected = value;
                SelectedAction?.Invoke();
            }
        }

        public Action SelectedAction { get; set; }

        public ICommand RemoveCommand { get; set; }


        /// <summary>
        /// Equality uses FilterID only, so items with the same id but different names compare
        /// equal. A null or non-FilterItem argument is compared as a null id, so it matches only
        /// when this FilterID is also null.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as FilterItem;
            
            return FilterID == other?.FilterID;
        }
    }
}
