using AutoMapper.Configuration.Annotations;
using SELROZO.Anywhere.Core;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Models
{
    /// <summary>
    /// Shift object
    /// </summary>
    public class Shift : Notifier
    {

        /// <summary>
        /// Shift key
        /// </summary>
        public string ShiftKey { get; set; }

        /// <summary>
        /// Store key
        /// </summary>
        public String StoreKey { get; set; }

        /// <summary>
        /// Name of device
        /// </summary>
        public String DeviceName { get; set; }

        /// <summary>
        /// Name of employee starting the shift
        /// </summary>
        public String Name { get; set; }

        /// <summary>
        /// Phone number of the device
        /// </summary>
        public string PhoneNumber { get; set; }

        /// <summary>
        /// Starting date of of shift.
        /// </summary>
        public DateTime StartingDate { get; set; }

        /// <summary>
        /// Ending date of the shift.
        /// </summary>
        public DateTime? EndingDate { get; set; }

        /// <summary>
        /// Starting Casah
        /// </summary>
        public decimal StartingCash { get; set; }

        /// <summary>
        /// Ending Cash
        /// </summary>
        public decimal EndingCash { get; set; }

        /// <summary>
        /// Ending check amouint
        /// </summary>
        public decimal EndingCheckAmount { get; set; }

        /// <summary>
        /// Ending check count
        /// </summary>
        public int EndingCheckCount { get; set; }

        /// <summary>
        /// Total amount of the shift
        /// </summary>
        public decimal TotalAmount { get; set; }

        /// <summary>
        /// Short amount of the shift
        /// </summary>
        public decimal ShortAmount { get; set; }

        /// <summary>
        /// True if the shift has been closed
        /// </summary>
        public bool ShiftClosed { get; set; }

        /// <summary>
        /// Closed out once
        /// </summary>
        public bool CloseOut { get; set; }

        /// <summary>
        /// Expected ending cash amount
        /// </summary>
        public decimal ExpectedEndCash { get; set; }

        /// <summary>
        /// Expected ending check amount
        /// </summary>
        public decimal ExpectedEndCheck { get; set; }

        /// <summary>
        /// Total taxable sales
        /// </summary>
        public decimal TaxableSales { get; set; }

        /// <summary>
        /// Total non taxable sales
        /// </summary>
        public decimal NonTaxableSales { get; set; }

        /// <summary>
        /// Total sales before tax
        /// </summary>

        public decimal TotalSalesBeforeTax { get; set; }

        /// <summary>
        /// Total sales tax
        /// </summary>
        public decimal SalesTax { get; set; }

        /// <summary>
        /// Total sales
        /// </summary>
        public decimal TotalSaleswithTax { get; set; }

        /// <summary>
        /// Sales tag
        /// </summary>
        public string SalesTag { get; set; }

        public bool CloseOutEntireDay { get; set; }

        public string EODStatus
        {
            get => _eodStatus;
            set => SetProperty(ref _eodStatus, value);
        }

        private string _eodStatus;

        public string Notes { get; set; }

        public DateTime LastModifiedDate { get; set; }

        /// <summary>
        /// The UUID we set in the http request
        /// </summary>
        public string CorrelationId { get; set; }

        /// <summary>
        /// List of currencies
        /// </summary>
        public List<ShiftCurrencies> ShiftCurrencies { get; set; }

        /// <summary>
        /// Prepare a note message
        /// </summary>
        [Ignore]
        public string NoteMessage => $"Phone Number: {(!String.IsNullOrEmpty(PhoneNumber) ? PhoneNumber : "Not Entered.")}{Environment.NewLine}{Environment.NewLine}{Environment.NewLine}Notes:{Environment.NewLine}{Environment.NewLine}{Notes}";

        /// <summary>
        /// Format cash delta
        /// </summary>
        [Ignore]
        public string CashDeltaText => ShiftClosed && EndingCash != 0 ? (EndingCash - StartingCash).ToString("C") : "";

        /// <summary>
        /// Format for starting date
        /// </summary>
        [Ignore]
        public string StartingDateText
        {
            get
            {
                var touchTarget = Device.Idiom == TargetIdiom.Tablet ? "MM/dd/yyyy hh:mm tt" : "MM/dd/yy hh:mm tt";
                return StartingDate.ToString(touchTarget);
            }
        }

        /// <summary>
        /// Format for ending date
        /// </summary>
        [Ignore]
        public string EndingDateText
        {
            get
            {
                var touchTarget = Device.Idiom == TargetIdiom.Tablet ? "MM/dd/yyyy hh:mm tt" : "MM/dd/yy hh:mm tt";
                return ShiftClosed ? EndingDate.Value.ToString(touchTarget) : "Open";
            }
        }

        /// <summary>
        /// Format for ending cash
        /// </summary>
        [Ignore]
        public string EndingCashText => ShiftClosed & EndingCash != 0 ? EndingCash.ToString("C") : "";
    }
}
