/*
 * A selectable amount with a Guid identity, plus a command and an action named for cash selection;
 * the action receives the amount itself.
 */
using System;
using System.Windows.Input;

namespace SELROZO.Anywhere.ViewModels.Models.Checkout
{
    public interface IAmount
    {
        decimal Amount { get; set; }

        bool IsSelected { get; set; }

        Guid Identifier { get; }

        ICommand CashSelectedCommand { get; }

        Action<IAmount> CashSelectedAction { get; }
    }
}
