/*
 * Keeps a checkout ticket list as an observable collection and merges equal, combinable items into
 * one line by adding their quantities instead of storing duplicates. Product items merge only when
 * their web form values also match under WebFormValuesComparer. The mutating methods call
 * UpdateTotals after changing items, which raises change notifications for the computed money
 * properties so bound views read the new sums. ClearItems runs on the main thread, drops the
 * Preview and publishes a TicketListUpdateMessage through the messenger hub. DeepClone copies the
 * Preview and the promo code into a new list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Models.Interfaces;
using SELROZO.Anywhere.Common.Messages;
using Xamarin.Essentials;
using TinyIoC;
using TinyMessenger;

namespace SELROZO.Anywhere.Common
{
    public class TicketList : System.Collections.ObjectModel.ObservableCollection<TicketListItem>, ITicketList<TicketListItem>
    {
        /// <summary>
        /// Starts empty rather than null and changes only through the PromoCode setter, which
        /// raises its own notification.
        /// </summary>
        private string _promoCode = string.Empty;

        /// <summary>
        /// Source of Fees; ClearItems sets it to null and DeepClone creates it on demand.
        /// </summary>
        public virtual CheckoutPreview? Preview { get; set; }

        public TicketList() : base() { }
        public TicketList(CheckoutPreview? preview) : base()
        {
            Preview = preview;
        }
        /// <summary>
        /// Seeds the collection directly from items, so equal items are not merged the way Add
        /// merges them.
        /// </summary>
        public TicketList(CheckoutPreview? preview, IEnumerable<TicketListItem> items) : base(items) {
            Preview = preview;
        }

        /// <summary>
        /// Hides the non-virtual base Add instead of overriding it, so calls made through a
        /// base-typed or ICollection reference skip the merging.
        /// </summary>
        public void Add(TicketListItem ticketListItemToAdd)
        {
            // Exact type test, so subclasses of ProductTicketListItem take the general branch
            // below.
            if (ticketListItemToAdd.GetType().Equals(typeof(ProductTicketListItem)))
            {
                ProductTicketListItem? ticketItem = (ProductTicketListItem)ticketListItemToAdd;
                ProductTicketListItem? ticketItemTosetD = null;

                if (Contains(ticketListItemToAdd))
                {
                    // Finds a stored product that is equal to the new one and whose web form
                    // values match element by element in order; if the values differ, the new item
                    // becomes a separate line.
                    ProductTicketListItem? ticketItemToSet = Items?.Where(x => x is ProductTicketListItem).Cast<ProductTicketListItem>().Where(i => i.Equals(ticketListItemToAdd)).ToList().Where(i => i.WebFormValues.SequenceEqual(ticketItem.WebFormValues, new WebFormValuesComparer())).FirstOrDefault();
                    if (ticketItemToSet != null)
                    {
                        ticketItemTosetD = ticketItemToSet;
                        // Repeats the comparison that chose the match, so the flag is set true
                        // whenever a match exists; with no match the flag keeps its previous
                        // value.
                        bool isDifferent = ticketItemToSet.WebFormValues.SequenceEqual(ticketItem.WebFormValues, new WebFormValuesComparer());
                        ticketListItemToAdd.WebFormDiffernce = isDifferent;
                    }
                }

                // Only the stored item's IsCombinable is checked here, whereas the general branch
                // also requires the new item to be combinable. Example: a stored quantity of 2
                // plus an added 3 gives one line of 5.
                if (ticketItemTosetD != null && ticketItemTosetD.IsCombinable && ticketListItemToAdd.WebFormDiffernce)
                {
                    ticketItemTosetD.Quantity += ticketListItemToAdd.Quantity;
                }
                else
                {
                    base.Add(ticketListItemToAdd);
                }
            }
            else
            {
                TicketListItem? originalTicketListItem = null;

                if (Contains(ticketListItemToAdd))
                {
                     // Lines are matched by Equals, not by reference, and the first equal item
                     // receives the quantity.
                     originalTicketListItem = this.Items?.FirstOrDefault(i => i.Equals(ticketListItemToAdd));
                }

                if (originalTicketListItem != null && originalTicketListItem.IsCombinable && ticketListItemToAdd.IsCombinable)
                {
                    originalTicketListItem.Quantity += ticketListItemToAdd.Quantity;
                }
                else
                {
                    base.Add(ticketListItemToAdd);
                }
            }
            UpdateTotals();
        }

        public void Remove(TicketListItem ticketListItem)
        {
            // A null argument counts as quantity 0 and falls through to the lookup. Above one, the
            // decrement changes the passed instance in place, so the list changes only if that
            // instance is the stored one.
            if ((ticketListItem?.Quantity ?? 0) > 1)
            {
                ticketListItem.Quantity -= 1;
            }
            else
            {
                var item = this.Items?.FirstOrDefault(i => i.Equals(ticketListItem));
                // With no equal item, the method returns without raising the total notifications.
                if (item is null)
                {
                    return;
                }
                // Removes the first equal item, so when there are duplicates the earliest one
                // goes.
                RemoveAt(IndexOf(item));
            }
            UpdateTotals();
        }

        public void RemoveAll<TArg, TTicketListItem>(IEnumerable<TArg> args, Func<TTicketListItem, TArg, bool> func)
            where TTicketListItem : TicketListItem
        {
            // An item is removed if func matches it with any argument. ToList fixes the selection
            // first, so removing items does not change the collection while it is being
            // enumerated.
            var itemsToRemove = this.OfType<TTicketListItem>().Where(item => args.Any(arg => func(item, arg))).ToList();
            foreach (var item in itemsToRemove)
            {
                // base.Remove drops the whole line and bypasses this class's quantity decrement.
                base.Remove(item);
            }
            UpdateTotals();
        }

        /// <summary>
        /// Hides the protected base ClearItems. Clear() on the collection still runs the base
        /// version, which leaves Preview set and publishes nothing.
        /// </summary>
        public void ClearItems()
        {
            // The work is marshalled to the main thread so collection-change events reach the UI
            // there; callers on other threads cannot assume the list is empty when this returns.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                base.ClearItems();

                Preview = null;
                UpdateTotals();
                // Resolved from the global container on every call; subscribers receive this list
                // instance.
                var hub = TinyIoCContainer.Current.Resolve<ITinyMessengerHub>();
                hub.Publish(new TicketListUpdateMessage(this));
            });
        }

        public void Update(TicketListItem ticketListItem)
        {
            if (ticketListItem.GetType().Equals(typeof(ProductTicketListItem)))
            {
                ProductTicketListItem? ticketItem = (ProductTicketListItem)ticketListItem;
                if (Contains(ticketListItem))
                {
                    var matchingProducts = this.Items?.Where(x => x is ProductTicketListItem).Cast<ProductTicketListItem>().Where(i => i.Equals(ticketListItem)).ToList();
                    // True only when every stored equal product has the same web form values as
                    // this one.
                    bool isDifferent = matchingProducts.All(i => i.WebFormValues.SequenceEqual(ticketItem.WebFormValues, new WebFormValuesComparer()));
                    ticketListItem.WebFormDiffernce = isDifferent;
                }
            }
            // Selects nothing while the flag is false, so lines merge only after a match was
            // confirmed. Example: equal lines with quantities 2 and 3 become one line of 5 at the
            // later position.
            var sameWebformItems = this.Where(tli => tli.Equals(ticketListItem) && ticketListItem.WebFormDiffernce).ToList();
            if (sameWebformItems.Count > 1)
            {
                sameWebformItems[sameWebformItems.Count - 1].Quantity = sameWebformItems.Sum(i => i.Quantity);
                for (int i = 0; i < sameWebformItems.Count - 1; i++)
                {
                    base.Remove(sameWebformItems[i]);
                }
            }
            UpdateTotals();
        }

        public void UpdateTotals()
        {
            // The totals are computed on each read and have no setters, so these events are the
            // only signal bindings get; Fees is not raised.
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SubTotal"));
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Tax"));
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("GST"));
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Total"));
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SubTotalBeforePromocode"));
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TotalSavings"));
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsPromoCodeApplied"));
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CanApplyPromoCode"));
        }

        public decimal Fees => Preview?.ProgramFee ?? decimal.Zero;
        public virtual decimal SubTotal => this.Sum(item => item.Subtotal);
        /// <summary>
        /// Each item's tax is rounded to cents before summing, so two items of 0.125 give 0.26, not
        /// 0.25.
        /// </summary>
        public virtual decimal Tax => this.Sum(item => Math.Round(item.Tax , 2 , MidpointRounding.AwayFromZero));
        public virtual decimal GST => this.Sum(item => Math.Round(item.GST, 2, MidpointRounding.AwayFromZero));
        /// <summary>
        /// Adds Tax but not GST or Fees.
        /// </summary>
        public virtual decimal Total => Math.Round(SubTotal+Tax, 2 , MidpointRounding.AwayFromZero);
        public decimal SubTotalBeforePromocode => this.Sum(item => item.SubtotalBeforePromoCode);
        /// <summary>
        /// A positive difference between the two subtotals is what makes IsPromoCodeApplied true.
        /// </summary>
        public decimal TotalSavings => Math.Round(SubTotalBeforePromocode - SubTotal, 2, MidpointRounding.AwayFromZero);

        public bool IsPromoCodeApplied => TotalSavings > decimal.Zero;

        public string PromoCode
        {
            get { return _promoCode; }
            set
            {
                _promoCode = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PromoCode"));
            }
        }

        public bool CanApplyPromoCode
        {
            // True when at least one item is a ProductTicketListItem or one of its subclasses;
            // false on an empty list.
            get { return this.Items?.Where(x => x is ProductTicketListItem).Cast<ProductTicketListItem>().ToList()?.Any() ?? false; }
        }

        public School? POSLocation { get; set; }

        public ITicketList<TicketListItem> DeepClone()
        {
            // Also gives the source list a new CheckoutPreview when it had none.
            Preview ??= new CheckoutPreview();
            // Only the preview is deep-copied. The new list holds the same item instances, so a
            // quantity change on an item shows in both lists.
            return new TicketList(Preview.DeepCopy(), this)
            {
                PromoCode = this.PromoCode,
                POSLocation = this.POSLocation
            };
        }
    }
}
