/*
 * Contract for one user's stored preferences and identity: user and SSO details, enabled menu
 * items, default stores, card reader, receipt and printing options, shift flags, location and
 * oversell. Almost every member is a settable property with no validation declared here.
 */
using System.Collections.Generic;

namespace SELROZO.Anywhere.Models.Interfaces
{

    public interface IUserSettings
    {
        string UserId { get; set; }

        string UserName { get; set; }

        string SsoToken { get; set; }

        IEnumerable<NavigationMenuItem> EnabledNavigationMenuItems { get; set; }

        IEnumerable<Store> DefaultStores { get; set; }

        NavigationMenuItem PreferredHomeItem { get; set; }

        CardReader CardReader { get; set; }

        bool HasShownTerms { get; set; }

        /// <summary>
        /// These nullable flags let an implementation tell an option never chosen (null) from an
        /// explicit false.
        /// </summary>
        bool? EnableReceipt { get; set; }

        bool? EnableAutoPrint { get; set; }

        bool? EnableAlwaysStockOption { get; set; }

        int NumReceiptsToAutoPrint { get; set; }

        string SalesTagOption { get; set; }

        /// <summary>
        /// Only a getter is declared, so callers cannot assign FirstTime through this interface.
        /// </summary>
        bool FirstTime { get; }

        bool EnableTicketList { get; set; }

        bool SingleActionModeEnabled { get; set; }

        /// <summary>
        /// Typed as the ReceiptPrinterSizes enum, whose zero value None is also its default.
        /// </summary>
        ReceiptPrinterSizes ReceiptPrinterSize { get; set; }

        bool ShiftModeEnabled { get; set; }

        bool ShiftActive { get; set; }

        bool IsAdmin { get; set; }

        bool IsLoggedin { get; set; }

        bool EnableTicketListWarning { get; set; }

        bool DisplayFeaturedItems { get; set; }

        bool ShowAllStudentsInInvoice { get; set; }

        bool ShowAllStudentsInProduct { get; set; }

        bool RecordLocationEnabled { get; set; }

        School POSLocation { get; set; }

        bool AllowOversell { get; set; }

        string PrinterType { get; set; }
            

    }
}
