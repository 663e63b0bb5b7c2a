/*
 * Selectable identity provider. The IsSelected setter has no equality guard, so every assignment,
 * even of the same value, invokes PropChanged, and each assignment of true invokes
 * SelectionChanged.
 */
using System;

namespace SELROZO.Anywhere.Models
{
    public class IdpModel : IdentityProvider
    {
        bool _isSelected;

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                SetProperty(ref _isSelected, value);
                PropChanged?.Invoke();

                if (value)
                    SelectionChanged?.Invoke();
            }
        }

        public Action SelectionChanged { get; set; }

        public Action PropChanged { get; set; }
    }
}
