/*
 * Wraps one multi-line invoice as a bindable row. The constructor maps each invoice detail into a
 * LineItems model and fixes the amount still owed. The two payment-option flags and PaymentAmount
 * then keep each other consistent: the remaining option pays the whole initial remainder, the
 * partial option allows any amount from zero up to it, and clearing both sets the payment to zero.
 * Every accepted payment change recomputes RemainingAmount, runs UpdateAction, refreshes the cart
 * button texts and invokes ChangeMade.
 */
using AutoMapper;
using SELROZO.Anywhere.Common.Helpers;
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Models;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;

namespace SELROZO.Anywhere.ViewModels
{
    public class MultiLineInvoiceCell : Notifier
    {
        #region Member Variables

        private decimal _paymentAmount;
        private bool _isPartialPaymentOptionSelected;
        private bool _isRemainingPaymentOptionSelected;
        /// <summary>
        /// Amount owed before this cell's payment, set once in the constructor; the full option
        /// pays exactly this and partial payments are clamped to it.
        /// </summary>
        private decimal _initialRemaining;
        private decimal _remainingAmount;
        private string _invoiceTicketButtonText;
        private string _invoiceListTicketButtonText;
        private bool _isAddedToCart;
        
        #endregion

        #region Constructor

        public List<InvoiceModel> LineItems { get; } = new List<InvoiceModel>();
        
        public MultiLineInvoiceCell(IMapper mapper, MultiLineInvoice invoice)
        {
            Invoice = invoice;

            foreach (var item in invoice.InvoiceItemDetails)
            {
                var invoiceModel = mapper.Map<Invoice, InvoiceModel>(item);
                // ItemIndex records the detail's position in the invoice's own list, found with
                // IndexOf.
                invoiceModel.ItemIndex = invoice.InvoiceItemDetails.IndexOf(item);
                LineItems.Add(invoiceModel);
            }

            // PaymentAmount is still zero here, so both values equal InvoiceAmount minus
            // TotalPayments; for example 100 invoiced and 30 paid gives 70.
            RemainingAmount = _initialRemaining = (InvoiceAmount - TotalPayments - PaymentAmount);
            
            // Written to the field so no setter logic runs: an invoice without partial payments
            // starts with the full option on while PaymentAmount stays zero.
            _isRemainingPaymentOptionSelected = !invoice.AllowPartialPayments;
        }

        public MultiLineInvoiceCell(IMapper mapper, MultiLineInvoice invoice, decimal currentAmount) : this(mapper, invoice)
        {
            // A zero current amount leaves the cell as the first constructor built it.
            if (currentAmount == 0)
                return;

            PaymentAmount = currentAmount;

            // With 70 owed, 70 selects the full option; 20 selects partial, whose setter keeps 20
            // and clears the full flag.
            if (PaymentAmount != _initialRemaining)
                IsPartialPaymentOptionSelected = true;
            else
                IsRemainingPaymentOptionSelected = true;
        }
        
        #endregion

        #region Public Properties

        public ICommand UpdateAction { get; set; }

        public string StudentName { get; set; }

        public string StudentKey { get; set; }
        
        public string InvoiceID => Invoice.InvoiceID;

        public decimal InvoiceAmount => Invoice.InvoiceAmount;

        public decimal TotalPayments => Invoice.TotalPayments;


        public decimal RemainingAmount
        {
            get => _remainingAmount;
            set => SetProperty(ref _remainingAmount, value);
        }

        public MultiLineInvoice Invoice { get; }

        public string InvoiceOf { get; set; }

        public bool HasScheduleDates => ScheduleDates.Count > 0;

        public bool HasNextInstallment => Invoice.NextPaymentDate.HasValue;
        
        public decimal NextInstallmentAmount => HasNextInstallment ? Invoice.NextPaymentAmount : 0;

        /// <summary>
        /// Rebuilt on every read, and an empty list when the invoice has no schedule or date list,
        /// so HasScheduleDates is then false.
        /// </summary>
        public List<string> ScheduleDates => Invoice.InvoiceSchedule?.ScheduleDateList?.GetDateRanges(true) ?? new List<string>();

        public IAsyncCommand<MultiLineInvoiceCell> TicketCommand { get; set; }

        public bool IsRemainingPaymentOptionSelected
        {
            get => _isRemainingPaymentOptionSelected;
            set
            {
                SetProperty(ref _isRemainingPaymentOptionSelected, value);

                // Keeps the flags exclusive: turning this on pays the initial remainder and clears
                // partial, whose setter leaves the amount alone because this flag is already set.
                if (value)
                {
                    PaymentAmount = _initialRemaining;
                    IsPartialPaymentOptionSelected = false;
                }
                else
                {
                    // Turning off with neither option left selected zeroes the payment.
                    if (!IsPartialPaymentOptionSelected)
                        PaymentAmount = 0;
                }
            }
        }

        public bool IsPartialPaymentOptionSelected
        {
            get => _isPartialPaymentOptionSelected;
            set
            {
                SetProperty(ref _isPartialPaymentOptionSelected, value);

                if (!value)
                {
                    if (!IsRemainingPaymentOptionSelected)
                        PaymentAmount = 0;
                }
                else
                {
                    // Switching to partial from a full payment starts the entry at zero instead of
                    // keeping the full amount.
                    if (PaymentAmount == _initialRemaining)
                        PaymentAmount = 0;

                    IsRemainingPaymentOptionSelected = false;
                }
            }
        }

        public bool IsAddedToCart
        {
            get => _isAddedToCart;
            set
            {
                SetProperty(ref _isAddedToCart, value);
                RaisePropertyChanged(nameof(InvoiceTicketButtonText));
                RaisePropertyChanged(nameof(InvoiceListTicketButtonText));
            }
        }

        public decimal PaymentAmount
        {
            get => _paymentAmount;
            set
            {
                // Assigning the current value returns here, so no recalculation, command or
                // notification happens.
                if (value == _paymentAmount )
                    return;
                
                // Partial payments are clamped to the range zero to the initial remainder: with 70
                // owed, 90 becomes 70 and -5 becomes 0.
                if (IsPartialPaymentOptionSelected)
                {
                    if (value > 0)
                        SetProperty(ref _paymentAmount, value > _initialRemaining ? _initialRemaining : value);
                    else
                        SetProperty(ref _paymentAmount, 0);
                }
                else
                {
                    SetProperty(ref _paymentAmount, value);
                }

                // Update Remaining Amount
                RemainingAmount = InvoiceAmount - TotalPayments - _paymentAmount;

                // Execute Action
                if (UpdateAction != null)
                {
                    if (UpdateAction.CanExecute(null))
                        UpdateAction.Execute(null);
                }

                RaisePropertyChanged(nameof(PaymentAmount));
                RaisePropertyChanged(nameof(InvoiceTicketButtonText));
                RaisePropertyChanged(nameof(InvoiceListTicketButtonText));

                ChangeMade?.Invoke();
            }
        }

        public string InvoiceTicketButtonText
        {
            // Recomputed from IsAddedToCart and PaymentAmount on every read and cached in the
            // field, so a value given to the setter is replaced at the next read; a payment of
            // 12.5 gives "Add $12.50 to Cart".
            get => _invoiceTicketButtonText = IsAddedToCart ? "Remove from Cart" : "Add $" + $"{PaymentAmount:0.00}" + " to Cart";
            set => SetProperty(ref _invoiceTicketButtonText, value);
        }

        public string InvoiceListTicketButtonText
        {
            // Same pattern as InvoiceTicketButtonText; on phones the escaped single-character
            // strings replace the word labels.
            get => _invoiceListTicketButtonText = IsAddedToCart ? Device.Idiom != TargetIdiom.Phone ? "Remove" : "\uF056" : Device.Idiom != TargetIdiom.Phone ? "Add to Cart" : "\uF055";
            set => SetProperty(ref _invoiceListTicketButtonText, value);
        }

        public Action ChangeMade { get; set; }

        #endregion
    }
}
