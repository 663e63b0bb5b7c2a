/*
 * Contract for a cart-like list of T that can be enumerated and changed through Add, Remove,
 * RemoveAll, Update and ClearItems. It also exposes money totals, promo code state, a checkout
 * preview and a location. UpdateTotals is declared apart from the mutators, so callers cannot
 * assume totals refresh on their own.
 */
using SELROZO.Anywhere.Models;
using System;
using System.Collections.Generic;

namespace SELROZO.Anywhere.Models.Interfaces
{
    public interface ITicketList<T> : IEnumerable<T>
    {
        void Add(T item);

        void Remove(T item);

        /// <summary>
        /// The constraint makes TTicketListItem a T, so func can test list items narrowed to that
        /// type against each arg.
        /// </summary>
        void RemoveAll<TArg, TTicketListItem>(IEnumerable<TArg> args, Func<TTicketListItem, TArg, bool> func)
            where TTicketListItem : T;

        void Update(T item);

        void ClearItems();

        void UpdateTotals();

        decimal SubTotal { get; }

        decimal Tax { get; }

        decimal Total { get; }

        int Count { get; }

        CheckoutPreview Preview { get; set; }

        decimal SubTotalBeforePromocode { get; }

        decimal TotalSavings { get; }

        bool IsPromoCodeApplied { get; }

        string PromoCode { get; set; }

        bool CanApplyPromoCode { get; }

        School POSLocation { get; set; }

        ITicketList<T> DeepClone();
    }
}
