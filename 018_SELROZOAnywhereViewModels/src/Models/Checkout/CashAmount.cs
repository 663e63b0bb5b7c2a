/*
 * Selectable cash option with a fixed random Identifier and a decimal Amount. Selecting it through
 * IsSelected or CashSelectedCommand calls CashSelectedAction with the instance.
 */
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Core.Commands;
using System;
using System.Windows.Input;

namespace SELROZO.Anywhere.ViewModels.Models.Checkout
{
    public abstract class CashAmount : Notifier, IAmount
    {
        private decimal _amount;
        private ICommand _cashSelectedCommand;
        private bool _isSelected;

        public Guid Identifier { get; } = Guid.NewGuid();

        protected CashAmount(decimal amount)
        {
            Amount = amount;
        }

        public decimal Amount
        {
            get => _amount;
            set => SetProperty(ref _amount, value);
        }

        public virtual bool IsSelected
        {
            get => _isSelected;
            set
            {
                // Calls the callback only when SetProperty reports a change and the new value is
                // true, so deselecting or re-selecting never calls it.
                if(SetProperty(ref _isSelected, value) && value)
                {
                    CashSelectedAction?.Invoke(this);
                }
            }
        }

        public ICommand CashSelectedCommand
            => _cashSelectedCommand ?? (_cashSelectedCommand = new SyncCommand(() =>
            {
                if (!IsSelected)
                {
                    IsSelected = true;
                }
            }));

        public Action<IAmount> CashSelectedAction { get; set; }
    }
}
