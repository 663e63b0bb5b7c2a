/*
 * Adds a selection flag with callbacks to a navigation menu item. SelectionChanged fires when it
 * becomes selected, and PropChangeCallback fires on any real change. A tap toggles the flag.
 */
using SELROZO.Anywhere.Common.Helpers;
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.ViewModels.Models.Checkout;
using Newtonsoft.Json;
using System;
using System.Windows.Input;

namespace SELROZO.Anywhere.ViewModels.Models
{
    public class SideMenuModel : NavigationMenuItem
    {
        private bool _isSelected;

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                // Setting the same value returns before any callback, so repeated assignments do
                // nothing. The other selectable models run their callbacks on every set.
                if (_isSelected == value)
                {
                    return;
                }
                SetProperty(ref _isSelected, value);
                if (value)
                {
                    SelectionChanged?.Invoke();
                }
                PropChangeCallback?.Invoke();
            }
        }
        /// <summary>
        /// Unlike the callbacks below, this command is not marked JsonIgnore.
        /// </summary>
        public ICommand ItemTappedCommand => new SyncCommand(() => IsSelected = !IsSelected);
        [JsonIgnore]
        public Action SelectionChanged { get; set; }
        [JsonIgnore]
        public Action PropChangeCallback { get; set; }
    }
}
