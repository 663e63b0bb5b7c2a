using System.Collections.Generic;

namespace SELROZO.Anywhere.Service.Common.Models
{
    /// <summary>
    /// Class District.
    /// </summary>
    public class MobileDistrict
    {
        /// <summary>
        /// Gets or sets the name of the district.
        /// </summary>
        /// <value>The name of the district.</value>
        public string DistrictName { get; set; }

        /// <summary>
        /// Gets or sets the street line1.
        /// </summary>
        /// <value>The street line1.</value>
        public string StreetLine1 { get; set; }

        /// <summary>
        /// Gets or sets the street line2.
        /// </summary>
        /// <value>The street line2.</value>
        public string StreetLine2 { get; set; }

        /// <summary>
        /// Gets or sets the city.
        /// </summary>
        /// <value>The city.</value>
        public string City { get; set; }

        /// <summary>
        /// Gets or sets the state.
        /// </summary>
        /// <value>The state.</value>
        public string State { get; set; }

        /// <summary>
        /// Gets or sets the zip.
        /// </summary>
        /// <value>The zip.</value>
        public string Zip { get; set; }

        /// <summary>
        /// Gets or sets the district SID.
        /// </summary>
        /// <value>The district SID.</value>
        public string DistrictSID { get; set; }

        /// <summary>
        /// Gets or sets the payment methods.
        /// </summary>
        /// <value>The payment methods.</value>
        public List<MobilePaymentMethod> ProductPaymentMethods { get; set; } = new List<MobilePaymentMethod>();

        /// <summary>
        /// Gets or sets the sales tax.
        /// </summary>
        /// <value>The sales tax.</value>
        public decimal SalesTax { get; set; }

        /// <summary>
        /// Gets or sets the associated schools.
        /// </summary>
        /// <value>The schools.</value>
        public List<MobileSchool> AssociatedSchools { get; set; } = new List<MobileSchool>();

        public bool IsBackAcctEnabled { get; set; }

        public MobileMealPaymentModel MealPaymentModel { get; set; }
    }
}
