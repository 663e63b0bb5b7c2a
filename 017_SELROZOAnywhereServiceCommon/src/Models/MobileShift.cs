/*
 * Records a cashier shift for data-contract serialization: its key, store, device, start and end
 * dates, opening and closing cash and checks, expected amounts, sales and tax totals, and
 * per-currency counts. Every exchanged member has an explicit camelCase name, so renaming a
 * property keeps the wire format while editing a Name changes it. CorrelationId stays out of
 * serialization.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SELROZO.Anywhere.Service.Common.Models
{
    [DataContract]
    public class MobileShift
    {
        [DataMember(Name = "shiftKey")]
        public string ShiftKey { get; set; }
        [DataMember(Name = "storeId")]
        public string StoreId { get; set; }
        [DataMember(Name = "name")]
        public string Name { get; set; }
        [DataMember(Name = "deviceName")]
        public string DeviceName { get; set; }
        [DataMember(Name = "phoneNumber")]
        public string PhoneNumber { get; set; }
        /// <summary>
        /// Non-nullable, unlike EndingDate, so it holds DateTime.MinValue when never set; a null
        /// EndingDate means no end is recorded.
        /// </summary>
        [DataMember(Name = "startingDate")]
        public DateTime StartingDate { get; set; }
        [DataMember(Name = "endingDate")]
        public DateTime? EndingDate { get; set; }
        [DataMember(Name = "startingCash")]
        public decimal StartingCash { get; set; }
        [DataMember(Name = "endingCheckCount")]
        public int EndingCheckCount { get; set; }
        [DataMember(Name = "endingCheckAmount")]
        public decimal EndingCheckAmount { get; set; }
        [DataMember(Name = "totalAmount")]
        public decimal TotalAmount { get; set; }
        [DataMember(Name = "shortAmount")]
        public decimal ShortAmount { get; set; }
        [DataMember(Name = "shiftClosed")]
        public bool ShiftClosed { get; set; }
        [DataMember(Name = "closeOut")]
        public bool CloseOut { get; set; }
        [DataMember(Name = "notes")]
        public string Notes { get; set; }
        [DataMember(Name = "lastModifiedDate")]
        public DateTime LastModifiedDate { get; set; }
        /// <summary>
        /// Not initialized, so this list is null until assigned.
        /// </summary>
        [DataMember(Name = "mobileShiftCurrencies")]
        public List<MobileShiftCurrencies> MobileShiftCurrencies { get; set; }
        [DataMember(Name = "endingCash")]
        public decimal EndingCash { get; set; }
        [DataMember(Name = "expectedEndCash")]
        public decimal ExpectedEndCash { get; set; }
        [DataMember(Name = "expectedEndCheck")]
        public decimal ExpectedEndCheck { get; set; }       
        /// <summary>
        /// Sales figures are stored as given; nothing here derives TotalSalesBeforeTax or
        /// TotalSaleswithTax from the parts.
        /// </summary>
        [DataMember(Name = "taxableSales")]
        public decimal TaxableSales { get; set; }
        [DataMember(Name = "nonTaxableSales")]
        public decimal NonTaxableSales { get; set; }
        [DataMember(Name = "totalSalesBeforeTax")]
        public decimal TotalSalesBeforeTax { get; set; }
        [DataMember(Name = "salesTax")]
        public decimal SalesTax { get; set; }
        /// <summary>
        /// The wire name keeps the lowercase w in totalSaleswithTax and must match the other side
        /// exactly.
        /// </summary>
        [DataMember(Name = "totalSaleswithTax")]
        public decimal TotalSaleswithTax { get; set; }
        [DataMember(Name = "salesTag")]
        public string SalesTag { get; set; }
        [DataMember(Name = "closeOutEntireDay")]
        public bool CloseOutEntireDay { get; set; }
        /// <summary>
        /// Excluded from serialization, so it exists only on this side.
        /// </summary>
        [IgnoreDataMember]
        public string CorrelationId { get; set; }
    }

    /// <summary>
    /// One currency line of a shift: name, value, count and origin.
    /// </summary>
    public class MobileShiftCurrencies
    {
        [DataMember(Name = "mobileShiftCurrencyName")]
        public string MobileShiftCurrencyName { get; set; }

        [DataMember(Name = "mobileShiftCurrencyValue")]
        public decimal MobileShiftCurrencyValue { get; set; }

        [DataMember(Name = "mobileShiftCurrencyCount")]
        public int MobileShiftCurrencyCount { get; set; }

        [DataMember(Name = "mobileShiftCurrencyOrigin")]
        public string MobileShiftCurrencyOrigin { get; set; }
    }

}
