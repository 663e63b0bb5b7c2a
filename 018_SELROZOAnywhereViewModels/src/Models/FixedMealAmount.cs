/*
 * Holds a bindable meal-amount option with position, selection flag and amount, each notifying
 * through SetProperty. It also offers a rounded currency label.
 */
using SELROZO.Anywhere.Common.Helpers;
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.ViewModels.Models.Checkout;
using Newtonsoft.Json;
using System;

namespace SELROZO.Anywhere.ViewModels.Models
{
    public class FixedMealAmount : Notifier, IMealAmount
    {
        private int _index;
        public int Index { get => _index; set => SetProperty(ref _index, value); }
        private bool _isSelected;
        public bool IsSelected { get => _isSelected; set => SetProperty(ref _isSelected, value); }
        private decimal _amount;
        public decimal Amount { get => _amount; set => SetProperty(ref _amount, value); }

        /// <summary>
        /// Rounds up to a whole amount before formatting, so 12.10 shows as 13 formatted by
        /// ToCurrency. No change is raised for this label when Amount is set.
        /// </summary>
        public string AmountText => Math.Ceiling(Amount).ToString().ToCurrency();
    }
}
