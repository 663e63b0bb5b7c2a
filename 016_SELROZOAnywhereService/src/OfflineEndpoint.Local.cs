/*
 * Answers calls offline in three ways: from data kept on the device, with placeholder values, or
 * with an exception. Payments are read from the transaction repository of a new DbContext and
 * mapped with the IMapper resolved from TinyIoC, and GetPaymentByOrder builds on GetPayments.
 * Shift calls are forwarded to one DemoModeEndpoint held for the life of this object. Refund,
 * receipt contact, feature flag, product-student and shift-user calls return fixed or empty
 * objects without touching storage, and Logout does nothing. Every remaining member throws a new
 * exception built by NotAvailableOffline.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using CALNOREN.JsonService.Client;
using SELROZO.Anywhere.DataService;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Models.Interfaces;
using SELROZO.Anywhere.Service.Common.Enums;
using SELROZO.Anywhere.Service.Common.Models;
using TinyIoC;

namespace SELROZO.Anywhere.Service
{
    /// <summary>
    /// Offline, only what the device keeps itself can be answered: the shift log and the
    /// transaction log. Every other call fails the way an unreachable server does, with a
    /// CommunicationFailureException, or with the failure result the remote endpoint returns for it.
    /// </summary>
    public partial class OfflineEndpoint
    {
        /// <summary>
        /// Used both as the text of every thrown exception and as the refund result's message, so
        /// changing it changes what the user sees in both places.
        /// </summary>
        private const string OfflineMessage = "You seem to have lost your internet connection.  Once you are back online, please try again.";

        // The shift log lives in the local data service, kept the same way as in demo mode.
        private readonly DemoModeEndpoint _localShifts = new DemoModeEndpoint();

        /// <summary>
        /// Builds a new exception on each call rather than sharing one instance, so each throw gets
        /// its own stack trace; the second constructor argument is passed as null.
        /// </summary>
        private static CommunicationFailureException NotAvailableOffline() => new CommunicationFailureException(OfflineMessage, null);

        /// <summary>
        /// Sign-in fails at once, before either argument is read, so a null or empty user name
        /// gives the same exception as a valid one.
        /// </summary>
        public MobileLogin Login(string userName, string password) => throw NotAvailableOffline();

        public MobileLogin Login(string sessionToken) => throw NotAvailableOffline();

        public MobileLogin LoginRememberMe(string sessionToken, string username, string mfaSessionKey) => throw NotAvailableOffline();

        public IEnumerable<MobileIdentityProvider> GetIdentityProviders(string username) => throw NotAvailableOffline();

        public MfaResponse SendMfaCode(string username, string password, string type, string deviceDescription) => throw NotAvailableOffline();

        /// <summary>
        /// The MFA calls throw as well, so a sign-in that needs a code cannot be finished offline.
        /// </summary>
        public LoginModel VerifyMfaCode(string username, string password, string requestId, string code, bool rememberMestring) => throw NotAvailableOffline();

        /// <summary>
        /// Unlike the other account calls, logout completes without doing anything and never
        /// throws, so ending a session works offline.
        /// </summary>
        public void Logout()
        {
        }

        public MobileDistrict GetDistrict() => throw NotAvailableOffline();

        public IEnumerable<MobileMultiLineInvoice> GetStudentInvoices(string studentId) => throw NotAvailableOffline();

        public IEnumerable<MobileStudent> GetStudents(string searchText, bool hasInvoicesOnly, bool activeStudentsOnly, bool showMealsOnly, string productKey = null, string schoolNumber = null) => throw NotAvailableOffline();

        public MobileStudent GetStudentByStudentKey(string studentKey) => throw NotAvailableOffline();

        public IEnumerable<MobileStore> GetStores(string searchText) => throw NotAvailableOffline();

        public IEnumerable<MobileStore> GetPagedStores(string searchText, int page, int rowCount) => throw NotAvailableOffline();

        public int GetStoreCount(string searchText) => throw NotAvailableOffline();

        public IEnumerable<MobileProductGroup> GetProductGroups(string searchText, IList<string> storeIds = null, bool invalidateCache = false) => throw NotAvailableOffline();

        public IEnumerable<MobileProductGroup> GetPagedProductGroups(string searchText, int page, int rowCount, IList<string> storeIds = null, bool invalidateCache = false) => throw NotAvailableOffline();

        public int GetProductGroupCount(string searchText, int page, int rowCount) => throw NotAvailableOffline();

        public string UpdateProductImage(string productRef, string fileName, string name, string description, byte[] image, bool enableLinkToViewLargerImage) => throw NotAvailableOffline();

        public IEnumerable<MobileStockOption> UpdateBarcode(string productRef, string stockOptionId, string barcode) => throw NotAvailableOffline();

        public IEnumerable<MobileProductSort> GetProductSort(string storeKey, string categoryId) => throw NotAvailableOffline();

        public bool UpdateProductSort(IList<MobileProductSort> products, string storeKey, string categoryId) => throw NotAvailableOffline();

        public bool RecordOpenCashDrawer(string storeKey, string paymentMethodId, string providerId) => throw NotAvailableOffline();

        public bool ClearProductSort(string storeKey, string categoryId) => throw NotAvailableOffline();

        public IEnumerable<MobileSchool> GetSchools(string searchText) => throw NotAvailableOffline();

        public IEnumerable<MobileSchool> GetPagedSchools(string searchText, int page, int rowCount) => throw NotAvailableOffline();

        public int GetSchoolCount(string searchText) => throw NotAvailableOffline();

        /// <summary>
        /// Throws before any filter or cache flag is considered, so invalidateCache and
        /// invalidateApiCache have no effect offline.
        /// </summary>
        public MobileCatalog GetCatalog(string searchText = null, string barcode = null, int page = 1, int rowCount = 10000, bool districtWide = false, IList<string> storeIds = null, IList<string> schoolIds = null, IList<string> grades = null, IList<string> homeRooms = null, IList<string> productGroups = null, bool invalidateCache = false, bool invalidateApiCache = false) => throw NotAvailableOffline();

        public int GetProductCount(string searchText, bool districtWide = false, string barcode = null, IList<string> storeIds = null, IList<string> schoolIds = null, IList<string> grades = null, IList<string> homeRooms = null, IList<string> productGroups = null) => throw NotAvailableOffline();

        public MobileProduct GetProduct(string productKey, bool invalidateCache = false) => throw NotAvailableOffline();

        public IEnumerable<MobileStockOption> GetStockOptions(string productRef, string studentId = null, string searchText = null) => throw NotAvailableOffline();

        public int GetStockOptionsCount(string productRef, string studentId = null, string searchText = null) => throw NotAvailableOffline();

        public IEnumerable<MobileWebForm> GetWebForms(string productRef) => throw NotAvailableOffline();

        public int GetWebFormCount(string productRef) => throw NotAvailableOffline();

        public MobileAcceptedPaymentMethods GetAcceptedPaymentMethods(Dictionary<string, decimal> invoicePayments, IEnumerable<MobileStoreItem> storeItems, Dictionary<string, decimal> mealPayments) => throw NotAvailableOffline();

        public MobileAcceptedPaymentMethods GetAcceptedPaymentMethodsByCartId(string cartId) => throw NotAvailableOffline();

        public MobileCheckoutPreview CheckoutPreview(ITicketList<TicketListItem> ticketList, MobilePaymentDetails mobilePaymentDetails, string cartId = null, string promoCodeId = null) => throw NotAvailableOffline();

        /// <summary>
        /// Both checkout preview overloads throw, whichever form the cart takes.
        /// </summary>
        public MobileCheckoutPreview CheckoutPreview(Dictionary<string, decimal> invoicePayments, IEnumerable<MobileStoreItem> productPayments, Dictionary<string, decimal> mealPayments, MobilePaymentDetails mobilePaymentDetails, string cartId = null, string promoCodeId = null) => throw NotAvailableOffline();

        public void SendEmailPhoneReceipt(string emailAddress, string phoneNumber, string orderKey, string receipt) => throw NotAvailableOffline();

        public MobilePasswordResetStatus RequestPasswordValidationCode(string email, string phone, string deviceID) => throw NotAvailableOffline();

        public MobilePasswordResetValidationCodeResult ValidatePasswordResetCode(string deviceID, string code) => throw NotAvailableOffline();

        public MobilePasswordResetKey GetPasswordResetKey(string deviceID) => throw NotAvailableOffline();

        public MobilePasswordResetStatus ResetPassword(string passwordResetKey, string password, string deviceID) => throw NotAvailableOffline();

        public MobileUserDetails GetUserDetails(string token = null) => throw NotAvailableOffline();

        /// <summary>
        /// The transaction log kept on the device, from startDate on when it parses as a date.
        /// </summary>
        public IEnumerable<MobilePayment> GetPayments(string startDate)
        {
            // Resolved from the current TinyIoC container on every call; the container must hold
            // an IMapper with maps from the stored transaction to Models.Transaction and from that
            // to MobilePayment.
            var mapper = TinyIoCContainer.Current.Resolve<IMapper>();
            // A null, empty or unparsable startDate leaves hasStart false, and the filter then
            // keeps every stored transaction; TryParse uses the current culture, so the accepted
            // formats follow the device's settings.
            var hasStart = DateTime.TryParse(startDate, out var start);
            // Each transaction is mapped twice, first to the shared model and then to the mobile
            // payment, and ToList runs the whole query before returning. Example: with three
            // stored transactions, one dated before start, the list holds the other two; with
            // startDate null it holds all three.
            return new DbContext().TransactionRepository.GetAll()
                .Where(t => !hasStart || t.Date >= start)
                .Select(t => mapper.Map<MobilePayment>(mapper.Map<SELROZO.Anywhere.Models.Transaction>(t)))
                .ToList();
        }

        /// <summary>
        /// Lookup by order group is not served from the local log and throws, unlike
        /// GetPaymentByOrder.
        /// </summary>
        public IEnumerable<MobilePayment> GetPaymentsByOrderGroupId(string orderGroupId) => throw NotAvailableOffline();

        public MobilePayment GetPaymentByOrder(string orderId)
        {
            // Loads and maps the whole local log, then takes the first payment whose OrderId
            // equals orderId; returns null when none matches, and a null orderId matches only
            // payments whose OrderId is null.
            return GetPayments(null).FirstOrDefault(p => p.OrderId == orderId);
        }

        public MobileRefundOrderResult PaymentRefund(MobilePayment payments, bool refundFullAmount, string refundReason, string adminUserName, string adminPassword)
        {
            // Returns a result instead of throwing: it carries OfflineMessage, Payments null,
            // Result 2 and Type "Payment", and none of the arguments is read.
            return new MobileRefundOrderResult
            {
                Payments = null,
                Message = OfflineMessage,
                Result = 2,
                Type = "Payment"
            };
        }

        public MobileReceiptContactInfo GetReceiptContactInfo(string ccKey)
        {
            // Echoes ccKey back with every other field at its default; nothing is looked up.
            return new MobileReceiptContactInfo
            {
                Cckey = ccKey,
            };
        }

        public MobileReceiptContactInfo UpdateReceiptContactInfo(string ccKey, string email, string phoneNumber)
        {
            // Ignores all three arguments; nothing is stored and the result is an empty object.
            return new MobileReceiptContactInfo();
        }

        public IEnumerable<MobileFeatureFlag> GetFeatureFlags(string clientKey = null)
        {
            // A new empty list on each call, so callers that enumerate flags find none while
            // offline.
            return new List<MobileFeatureFlag>();
        }

        public MobileFeatureFlag GetFeatureFlag(string featureFlag, string clientKey = null)
        {
            // Names the requested flag but sets Value to an empty string, whatever clientKey is
            // given.
            return new MobileFeatureFlag
            {
                FeatureFlag = featureFlag,
                Value = ""
            };
        }

        public MobileProductStudent GetProductStudentData(string studentKey, string productKey, ITicketList<TicketListItem> ticketList)
        {
            // An empty object; the ticket list and keys are not read.
            return new MobileProductStudent();
        }

        public IEnumerable<MobileShiftUser> GetShiftUsers()
        {
            // Shift users are neither read nor kept offline: this list is empty, and add and
            // delete below return empty results without storing anything.
            return new List<MobileShiftUser>();
        }

        public MobileAddShiftUserResult AddShiftUser(ShiftUser shiftUser)
        {
            return new MobileAddShiftUserResult();
        }

        /// <summary>
        /// The end-of-day summary is not built from the local shifts or transactions; it throws
        /// like the server calls.
        /// </summary>
        public MobileEODSalesSummary GetEODSalesSummary(string shiftKey, string deviceName, string startDate) => throw NotAvailableOffline();

        public MobileAddShiftUserResult DeleteShiftUser(ShiftUser shiftUser)
        {
            return new MobileAddShiftUserResult();
        }

        /// <summary>
        /// All four shift calls go to the same DemoModeEndpoint instance, so calls made through one
        /// endpoint object are all handled by that one instance.
        /// </summary>
        public MobileShiftStartEndResult StartEndShift(MobileShift shift) => _localShifts.StartEndShift(shift);

        public IEnumerable<MobileShift> GetShifts(DateTime startDate, string deviceName) => _localShifts.GetShifts(startDate, deviceName);

        public MobileShiftStartEndResult CloseOutShift(string token, MobileShift mobileShift) => _localShifts.CloseOutShift(token, mobileShift);

        public MobileShift GetShiftByKey(string shiftKey) => _localShifts.GetShiftByKey(shiftKey);
    }
}
