/*
 * Groups back-end operations into regions labelled with per-service interface names. The operation
 * names match IEndpoint, but the checkout signatures differ: results are bare MobileCheckout
 * values, fewer parameters have defaults, and the payments overload has no correlationId. Region
 * labels do not always match the service interface that declares a call.
 */
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Models.Interfaces;
using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Service.Common.Interfaces;

/// <summary>
/// A facade used to encapsulate all new services when communicating with the endpoint.
/// </summary>
	
public interface IEndpointServiceClient
{
    #region ILoginService
    MobileLogin Login(string userName, string password);

    MobileLogin Login(string sessionToken);

    MobileLogin LoginRememberMe(string sessionToken, string username, string mfaSessionKey);

    IEnumerable<MobileIdentityProvider> GetIdentityProviders(string username);

    /// <summary>
    /// The multi-factor calls under this label have the same signatures as IMFAService's
    /// SendMfaCode and VerifyMfaCode.
    /// </summary>
    MfaResponse SendMfaCode(string username, string password, string type, string deviceDescription);

    LoginModel VerifyMfaCode(string username, string password, string requestId, string code, bool rememberMestring);

    void Logout();
    #endregion

    #region IDistrictService
    /// <summary>
    /// Returns MobileDistrict, whereas IDistrictService.GetDistrict returns District.
    /// </summary>
    MobileDistrict GetDistrict();
    #endregion

    #region IStudentInvoiceService
    IEnumerable<MobileMultiLineInvoice> GetStudentInvoices(string studentId);
    #endregion

    #region IStudentService
    IEnumerable<MobileStudent> GetStudents(string searchText, bool hasInvoicesOnly, bool activeStudentsOnly, bool showMealsOnly, string productKey = null, string schoolNumber = null);

    MobileStudent GetStudentByStudentKey(string studentKey);
    #endregion

    #region IStoreService
    IEnumerable<MobileStore> GetStores(string searchText);

    IEnumerable<MobileStore> GetPagedStores(string searchText, int page, int rowCount);
    
    int GetStoreCount(string searchText);

    IEnumerable<MobileProductGroup> GetProductGroups(string searchText, IList<string> storeIds = null, bool invalidateCache = false);

    IEnumerable<MobileProductGroup> GetPagedProductGroups(string searchText, int page, int rowCount, IList<string> storeIds = null, bool invalidateCache = false);

    int GetProductGroupCount(string searchText, int page, int rowCount);

    /// <summary>
    /// This call and the barcode, sort and cash-drawer calls below are labelled IStoreService, yet
    /// IProductService declares them. Here they take string keys rather than Product and
    /// StockOption objects.
    /// </summary>
    string UpdateProductImage(string productRef, string fileName, string name, string description, byte[] image, bool enableLinkToViewLargerImage);

    IEnumerable<MobileStockOption> UpdateBarcode(string productRef, string stockOptionId, string barcode);

    IEnumerable<MobileProductSort> GetProductSort(string storeKey, string categoryId);

    bool RecordOpenCashDrawer(string storeKey, string paymentMethodId, string providerId);

    bool UpdateProductSort(IList<MobileProductSort> products, string storeKey, string categoryId);

    bool ClearProductSort(string storeKey, string categoryId);

    IEnumerable<MobileSchool> GetSchools(string searchText);

    /// <summary>
    /// IStoreService expresses this paged form as a three-argument GetSchools overload instead of a
    /// separately named method.
    /// </summary>
    IEnumerable<MobileSchool> GetPagedSchools(string searchText, int page, int rowCount);

    int GetSchoolCount(string searchText);
    #endregion

    #region IProductService
    MobileCatalog GetCatalog(
        string searchText = null,
        string barcode = null,
        int page = 1,
        int rowCount = 10000,
        bool districtWide = false,
        IList<string> storeIds = null,
        IList<string> schoolIds = null,
        IList<string> grades = null,
        IList<string> homeRooms = null,
        IList<string> productGroups = null,
        bool invalidateCache = false,
        bool invalidateApiCache = false);

    int GetProductCount(
        string searchText,
        bool districtWide = false,
        string barcode = null,
        IList<string> storeIds = null,
        IList<string> schoolIds = null,
        IList<string> grades = null,
        IList<string> homeRooms = null,
        IList<string> productGroups = null);

    MobileProduct GetProduct(string productKey, bool invalidateCache = false);

    IEnumerable<MobileStockOption> GetStockOptions(string productRef, string studentId = null, string searchText = null);

    int GetStockOptionsCount(string productRef, string studentId = null, string searchText = null);

    IEnumerable<MobileWebForm> GetWebForms(string productRef);

    int GetWebFormCount(string productRef);

    MobileAcceptedPaymentMethods GetAcceptedPaymentMethods(Dictionary<string, decimal> invoicePayments, IEnumerable<MobileStoreItem> storeItems, Dictionary<string, decimal> mealPayments);

    MobileAcceptedPaymentMethods GetAcceptedPaymentMethodsByCartId(string cartId);

    /// <summary>
    /// Unlike IEndpoint, location and promoCodeId have no defaults here, and the result is a bare
    /// MobileCheckout.
    /// </summary>
    MobileCheckout Checkout(MobilePaymentDetails mobilePaymentDetails, string correlationId, string cartId, string location, string promoCodeId, string shiftKey = null);

    /// <summary>
    /// Every parameter of this overload is required, shiftKey included.
    /// </summary>
    MobileCheckout Checkout(ITicketList<TicketListItem> ticketList, MobilePaymentDetails mobilePaymentDetails, string correlationId, string location, string promoCodeId, string shiftKey);

    /// <summary>
    /// This overload has no correlationId. mobilePaymentDetails follows the meal payments, and
    /// cartId is last and required.
    /// </summary>
    MobileCheckout Checkout(
        Dictionary<string, decimal> invoicePayments,
        IEnumerable<MobileStoreItem> productPayments,
        Dictionary<string, decimal> mealPayments,
        MobilePaymentDetails mobilePaymentDetails,
        string location,
        string promoCodeId,
        string shiftKey,
        string cartId);

    /// <summary>
    /// cartId and promoCodeId are required on both previews here, while IEndpoint defaults them to
    /// null.
    /// </summary>
    MobileCheckoutPreview CheckoutPreview(ITicketList<TicketListItem> ticketList, MobilePaymentDetails mobilePaymentDetails, string cartId, string promoCodeId);

    MobileCheckoutPreview CheckoutPreview(Dictionary<string, decimal> invoicePayments, IEnumerable<MobileStoreItem> productPayments, Dictionary<string, decimal> mealPayments, MobilePaymentDetails mobilePaymentDetails, string cartId, string promoCodeId);

    void SendEmailPhoneReceipt(string emailAddress, string phoneNumber, string orderKey, string receipt);
    #endregion

    #region IPasswordResetService
    MobilePasswordResetStatus RequestPasswordValidationCode(string email, string phone, string deviceID);

    /// <summary>
    /// deviceID comes first here, whereas IPasswordResetService.ValidateCode takes the code first.
    /// Both are strings, so swapped arguments still compile.
    /// </summary>
    MobilePasswordResetValidationCodeResult ValidatePasswordResetCode(string deviceID, string code);

    MobilePasswordResetKey GetPasswordResetKey(string deviceID);

    MobilePasswordResetStatus ResetPassword(string passwordResetKey, string password, string deviceID);
    #endregion

    #region IUserService
    MobileUserDetails GetUserDetails(string token = null);
    #endregion

    #region IPaymentService
    IEnumerable<MobilePayment> GetPayments(string startDate);

    IEnumerable<MobilePayment> GetPaymentsByOrderGroupId(string orderGroupId);

    MobilePayment GetPaymentByOrder(string orderId);

    /// <summary>
    /// The refund takes the whole MobilePayment, a full-amount flag and admin credentials, all of
    /// them required.
    /// </summary>
    MobileRefundOrderResult PaymentRefund(MobilePayment payments, bool refundFullAmount, string refundReason, string adminUserName, string adminPassword);

    MobileReceiptContactInfo GetReceiptContactInfo(string ccKey);

    MobileReceiptContactInfo UpdateReceiptContactInfo(string ccKey, string email, string phoneNumber);
    #endregion

    #region IFeatureFlagService
    IEnumerable<MobileFeatureFlag> GetFeatureFlags(string clientKey = null);

    MobileFeatureFlag GetFeatureFlag(string featureFlag, string clientKey = null);
    #endregion

    #region IProductStudentService
    /// <summary>
    /// Sits under its own IProductStudentService label, while IProductService also declares it and
    /// returns ProductStudentData.
    /// </summary>
    MobileProductStudent GetProductStudentData(string studentKey, string productKey, ITicketList<TicketListItem> ticketList);
    #endregion

    #region ICloseDayService
    /// <summary>
    /// ICloseDayService declares these same calls with domain results: ShiftUser,
    /// AddShiftUserResult and EODSalesSummary.
    /// </summary>
    IEnumerable<MobileShiftUser> GetShiftUsers();

    MobileAddShiftUserResult AddShiftUser(ShiftUser shiftUser);

    MobileEODSalesSummary GetEODSalesSummary(string shiftKey, string deviceName, string startDate);

    MobileAddShiftUserResult DeleteShiftUser(ShiftUser shiftUser);
    #endregion

    #region IShiftService
    /// <summary>
    /// IShiftService.StartEndShift takes a domain Shift and returns ShiftStartEndResult, but its
    /// CloseOutShift already returns MobileShiftStartEndResult.
    /// </summary>
    MobileShiftStartEndResult StartEndShift(MobileShift shift);
    
    IEnumerable<MobileShift> GetShifts(DateTime startDate, string deviceName);
    
    MobileShiftStartEndResult CloseOutShift(string token, MobileShift mobileShift);

    MobileShift GetShiftByKey(string shiftKey);
    #endregion
}
