/*
 * Holds per-user preferences and device settings serialised with Newtonsoft.Json. Three nullable
 * flags get defaults on first read: their getters store true, false and true, and they never
 * return null. FirstTime is derived from the navigation settings and kept out of JSON.
 * EnableTicketList reads false on tablets whatever value was stored.
 */
using SELROZO.Anywhere.Models.Interfaces;
using System.Collections.Generic;
using System.Linq;
using SELROZO.Anywhere.Models;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Common
{
    public class UserSettings : IUserSettings
    {
        public string UserId { get; set; }
        public string UserName { get; set; }
        public string SsoToken { get; set; }
        public NavigationMenuItem PreferredHomeItem { get; set; }
        /// <summary>
        /// Starts as an empty list, so FirstTime can call Any on a fresh instance.
        /// </summary>
        public IEnumerable<NavigationMenuItem> EnabledNavigationMenuItems { get; set; } = new List<NavigationMenuItem>();
        public CardReader? CardReader { get; set; }
        public bool HasShownTerms { get; set; }
        public bool IsAdmin { get; set; }
        private bool _enableTicketList;
        private bool? _enableReceipt;
        private bool? _enableAutoPrint;
        public IEnumerable<Store> DefaultStores { get; set; } = new List<Store>();

        public bool? EnableReceipt
        {
            get
            {
                // When the field is null, the setter is called with true and that value is stored
                // and returned, so a read also persists the default.
                return _enableReceipt ??= EnableReceipt = true;
            }
            set { _enableReceipt = value; }
        }

        public bool? EnableAutoPrint
        {
            get
            {
                // Same pattern, with a default of false.
                return _enableAutoPrint ??= EnableAutoPrint = false;
            }
            set { _enableAutoPrint = value; }
        }

        private bool? _enableAlwaysStockOption;
        public bool? EnableAlwaysStockOption
        {
            get
            {
                return _enableAlwaysStockOption ??= EnableAlwaysStockOption = true;
            }
            set { _enableAlwaysStockOption = value; }
        }

        public int NumReceiptsToAutoPrint { get; set; } = 0;
        public string SalesTagOption { get; set; }

        /// <summary>
        /// Not serialised because it is computed: true only when no navigation items are enabled
        /// and no preferred home item is set.
        /// </summary>
        [JsonIgnore]
        public bool FirstTime
        {
            get
            {
                if (EnabledNavigationMenuItems.Any())
                {
                    return false;
                }
                if (!(PreferredHomeItem is null))
                {
                    return false;
                }
                return true;
            }
        }

        public bool EnableTicketList
        {
            get
            {
                // On tablets every read returns false but the stored field is left unchanged;
                // serialising on a tablet therefore writes false.
                if (Device.Idiom == TargetIdiom.Tablet)
                {
                    return false;
                }
                return _enableTicketList;
            }
            set { _enableTicketList = value; }
        }

        public bool SingleActionModeEnabled { get; set; }
        public ReceiptPrinterSizes ReceiptPrinterSize { get; set; }
        private bool _shiftModeEnabled = false;
        /// <summary>
        /// A plain backing field with no extra logic that starts false.
        /// </summary>
        public bool ShiftModeEnabled
        {
            get
            {
                return _shiftModeEnabled;
            }
            set
            {
                _shiftModeEnabled = value;
            }
        }
        public bool ShiftActive { get; set; }
        public bool IsLoggedin { get; set; }
        public bool EnableTicketListWarning { get; set; }
        public bool DisplayFeaturedItems { get; set; }
        public bool ShowAllStudentsInInvoice { get; set; }
        public bool ShowAllStudentsInProduct { get; set; }
        public bool RecordLocationEnabled { get; set; }
        public School? POSLocation { get; set; }
        public bool AllowOversell { get; set; }
        public string? PrinterType { get; set; }
    }
}
