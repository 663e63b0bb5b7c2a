/*
 * Models a selectable tag in a list. Setting IsSelected notifies binding, fires SelectionChanged
 * only on true and fires PropChangeCallback on every set. A tap toggles the flag and then fires
 * ItemTappedCallback. The delegates and the command are excluded from JSON.
 */
using SELROZO.Anywhere.Common.Helpers;
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.ViewModels.Models.Checkout;
using Newtonsoft.Json;
using System;
using System.Windows.Input;

namespace SELROZO.Anywhere.ViewModels.Models
{
    public class SalesTagModel : Notifier
    {
        private bool _isSelected;
        public string Name { get; set; }
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                SetProperty(ref _isSelected, value);
                if (value)
                {
                    SelectionChanged?.Invoke();
                }
                PropChangeCallback?.Invoke();
            }
        }
        [JsonIgnore]
        public ICommand ItemTappedCommand => new SyncCommand(() =>
        {
            IsSelected = !IsSelected;
            ItemTappedCallback?.Invoke();
        });
        [JsonIgnore]
        public Action SelectionChanged { get; set; }
        [JsonIgnore]
        public Action PropChangeCallback { get; set; }
        [JsonIgnore]
        public Action ItemTappedCallback { get; set; }
    }
}
