/*
 * Selectable category with an id and a name. Changing IsSelected stores the value and invokes
 * SelectionChanged so an owner can react.
 */
using System;
using SELROZO.Anywhere.Core;

namespace SELROZO.Anywhere.Models
{
    public class CategoryModel : Notifier
    {
        string _categoryId;
        string _categoryName;
        bool _isSelected;

        public string CategoryId
        {
            get => _categoryId;
            set => SetProperty(ref _categoryId, value);
        }

        public string CategoryName
        {
            get => _categoryName;
            set => SetProperty(ref _categoryName, value);
        }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                // The guard keeps SelectionChanged from firing when the value is unchanged. Unlike
                // CardReaderModel, the callback fires on both selecting and deselecting.
                if (value == _isSelected)
                    return;

                SetProperty(ref _isSelected, value);
                SelectionChanged?.Invoke();
            }
        }


        /// <summary>
        /// Runtime callback with no serialization attribute here.
        /// </summary>
        public Action SelectionChanged { get; set; }
    }
}
