/*
 * Plain data holder for a district's name, postal address, identifier, sales tax value and a flag;
 * it is not a RealmObject, so the generic repositories cannot store it.
 */
using SELROZO.Anywhere.DataService.Models;

namespace SELROZO.Anywhere.DataService.Models
{
    public class District
    {
        public string DistrictName { get; set; }
        public string StreetLine1 { get; set; }
        public string StreetLine2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string DistrictSID { get; set; }
        public decimal SalesTax { get; set; }
        public bool IsBackAcctEnabled { get; set; }
    }
}
