/*
 * Describes a district: name, street address, associated schools, client key, sales tax rate,
 * product payment methods and meal payment settings. DistrictNullException is an empty exception
 * type with no extra data.
 */
using System;
using System.Collections.Generic;
using SELROZO.Anywhere.Core;

namespace SELROZO.Anywhere.Models
{
    public class District : Notifier
    {
        public string DistrictName { get; set; }
        public string StreetLine1 { get; set; }
        public string StreetLine2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }

        /// <summary>
        /// Starts as an empty list. The same holds for ProductPaymentMethods.
        /// </summary>
        public List<School> AssociatedSchools { get; set; } = new List<School>();

        public string DistrictSID { get; set; }
        public string ClientKey { get; set; }
        public decimal SalesTax { get; set; }
        public bool IsBackAcctEnabled { get; set; }

        public List<PaymentMethod> ProductPaymentMethods { get; set; } = new List<PaymentMethod>();

        /// <summary>
        /// Not initialized, so it stays null unless assigned.
        /// </summary>
        public MealPaymentModel MealPaymentModel { get; set; }
    }

    public class DistrictNullException : Exception
    {
    }
}
