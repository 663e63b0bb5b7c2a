/*
 * Exposes one client surface over the backend endpoint. The three Checkout overloads go through an
 * EndpointAggregator and then GetClient, which checks the failure type of the aggregated response
 * and turns any non-success into an exception. Every other method hands its arguments unchanged to
 * the first endpoint in EndpointRegistrar.Instance and returns that endpoint's result or exception
 * as it comes. The only per-instance state is the aggregator built in the constructor. The
 * endpoint is looked up again on every call, so an endpoint must be registered before any
 * non-checkout method runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Models.Interfaces;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Service.Common;
using SELROZO.Anywhere.Service.Common.Enums;
using SELROZO.Anywhere.Service.Common.Interfaces;
using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Service
{
    /// <summary>
    /// Implements IEndpointServiceClient by forwarding calls. Only checkout results get failure
    /// translation; every other member is a direct pass-through.
    /// </summary>
    public class EndpointServiceClient : IEndpointServiceClient
    {
        /// <summary>
        /// Created once per client and used only by the Checkout overloads. The preview,
        /// payment-method and other calls never touch it.
        /// </summary>
        private readonly EndpointAggregator _agg;

        /// <summary>
        /// The IoC provider is passed straight to the aggregator and is not kept by this class, so
        /// dependency resolution for checkout happens inside the aggregator.
        /// </summary>
        public EndpointServiceClient(IIoCProvider ioCProvider)
        {
            _agg = new EndpointAggregator(ioCProvider);
        }

        /// <summary>
        /// Evaluated on every access, not cached, so this client sees whatever the registrar holds
        /// at call time. If several endpoints are registered, only the first is ever used. If none
        /// are registered, LINQ First throws InvalidOperationException at the call site.
        /// </summary>
        private IEndpoint EndPoint
        {
            get { return EndpointRegistrar.Instance.Endpoints.First(); }
        }

        /// <summary>
        /// Translates non-success aggregate messages to a client response.
        /// </summary>
        /// <param name="action">Action that returns an AggregatedEndpoint tuple of Data(T) and a Message(AggregatableResponse).</param>
        /// <typeparam name="T">Return type of AggregateEndpoint data.</typeparam>
        /// <returns>A return type T</returns>
        private T GetClient<T>(Func<Tuple<T, AggregatableResponse>> action)
        {
            // The delegate runs synchronously here, so the aggregator call and any exception it
            // throws happen inside GetClient.
            var result = action();
            // A missing message and a Success message both fall through to return the data. For
            // example, a tuple of (checkout, null) yields the checkout, while (checkout, Timeout)
            // throws even though data is present.
            if (result?.Item2 != null && result.Item2.FailureType != FailureType.Success)
            {
                switch (result.Item2.FailureType)
                {
                    // A timeout is surfaced as CommunicationException with no message, so callers
                    // can tell it apart from other failures by type alone.
                    case FailureType.Timeout:
                        throw new CommunicationException(); 
                    // The aggregator's UnauthorizedAccessException failure type is mapped to
                    // System.UnauthorizedAccessException without carrying the failure message.
                    case FailureType.UnauthorizedAccessException:
                        throw new UnauthorizedAccessException(); 
                    // Every other non-success type lands here. Callers then get a plain Exception
                    // and cannot tell these failure types apart except by the message text.
                    default:
                        // The message is kept only when it is non-empty. A null or empty
                        // FailureMessage produces a parameterless Exception whose Message is the
                        // framework default text.
                        if (!string.IsNullOrEmpty(result.Item2.FailureMessage))
                        {
                            throw new Exception(result.Item2.FailureMessage);
                        }
                        else
                        {
                            throw new Exception();
                        }
                }
            }

            // Reached only when there is no failure, and Item1 is returned as is, including a
            // default or null value.
            return result.Item1;
        }

        /// <summary>
        /// Goes straight to the endpoint rather than through the aggregator, so none of GetClient's
        /// failure translation applies.
        /// </summary>
        public MobileAcceptedPaymentMethods GetAcceptedPaymentMethodsByCartId(string cartId)
        {
            return EndPoint.GetAcceptedPaymentMethodsByCartId(cartId);
        }

        /// <summary>
        /// The public signature takes correlationId before cartId, but the aggregator call takes
        /// cartId before correlationId. Keep this swap in mind when changing either signature. The
        /// shiftKey default of null is forwarded as given.
        /// </summary>
        public MobileCheckout Checkout(MobilePaymentDetails mobilePaymentDetails, string correlationId, string cartId, string location, string promoCodeId, string shiftKey = null)
        {
            return GetClient(() => _agg.Checkout(mobilePaymentDetails, cartId, correlationId, location, promoCodeId, shiftKey));
        }

        /// <summary>
        /// Creates a checkout out of an ITicketList current value and a MobilePaymentDetails object
        /// </summary>
        /// <param name="ticketList"></param>
        /// <param name="mobilePaymentDetails"></param>
        /// <param name="correlationId"></param>
        /// <param name="location"></param>
        /// <param name="promoCodeId"></param>
        /// <param name="shiftKey"></param>
        /// <returns>MobileCheckout object.</returns>
        public MobileCheckout Checkout(ITicketList<TicketListItem> ticketList, MobilePaymentDetails mobilePaymentDetails, string correlationId, string location, string promoCodeId, string shiftKey)
        {
            // Same path as the other overloads: the aggregator builds the checkout from the ticket
            // list, and GetClient throws on any non-success failure type.
            return GetClient(() => _agg.Checkout(ticketList, mobilePaymentDetails, correlationId, location, promoCodeId, shiftKey));
        }

        public MobileCheckout Checkout(
            Dictionary<string, decimal> invoicePayments,
            IEnumerable<MobileStoreItem> productPayments,
            Dictionary<string, decimal> mealPayments,
            MobilePaymentDetails mobilePaymentDetails,
            string location,
            string promoCodeId,
            string shiftKey = null,
            string cartId = null)
        {
            // This overload has no correlation id. The optional shiftKey and cartId reach the
            // aggregator as null when the caller omits them.
            return GetClient(() => _agg.Checkout(invoicePayments, productPayments, mealPayments, mobilePaymentDetails, location, promoCodeId, shiftKey, cartId));
        }

        /// <summary>
        /// Previews bypass the aggregator and GetClient, so failures come back however the endpoint
        /// reports them rather than as the exceptions checkout uses.
        /// </summary>
        public MobileCheckoutPreview CheckoutPreview(ITicketList<TicketListItem> ticketList, MobilePaymentDetails mobilePaymentDetails, string cartId, string promoCodeId)
        {
            return EndPoint.CheckoutPreview(ticketList, mobilePaymentDetails, cartId, promoCodeId);
        }

        public MobileCheckoutPreview CheckoutPreview(
            Dictionary<string, decimal> invoicePayments,
            IEnumerable<MobileStoreItem> productPayments,
            Dictionary<string, decimal> mealPayments,
            MobilePaymentDetails mobilePaymentDetails,
            string cartId,
            string promoCodeId = null
           )
        {
            // The dictionary-based preview mirrors the dictionary checkout's inputs, except that
            // cartId is required here and promoCodeId is optional.
            return EndPoint.CheckoutPreview(invoicePayments, productPayments, mealPayments, mobilePaymentDetails, cartId, promoCodeId);
        }

        public bool ClearProductSort(string storeKey, string categoryId)
        {
            return EndPoint.ClearProductSort(storeKey, categoryId);
        }

        public MobileAcceptedPaymentMethods GetAcceptedPaymentMethods(Dictionary<string, decimal> invoicePayments, IEnumerable<MobileStoreItem> storeItems, Dictionary<string, decimal> mealPayments)
        {
            return EndPoint.GetAcceptedPaymentMethods(invoicePayments, storeItems, mealPayments);
        }

        /// <summary>
        /// The defaults page 1 and rowCount 10000 are applied here when the caller omits them. The
        /// two cache flags are forwarded separately and are not combined.
        /// </summary>
        public MobileCatalog GetCatalog(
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
            bool invalidateApiCache = false)
        {
            return EndPoint.GetCatalog(searchText, barcode, page, rowCount, districtWide, storeIds, schoolIds, grades, homeRooms, productGroups, invalidateCache, invalidateApiCache);
        }

        public MobileDistrict GetDistrict()
        {
            return EndPoint.GetDistrict();
        }

        public IEnumerable<MobileIdentityProvider> GetIdentityProviders(string username)
        {
            return EndPoint.GetIdentityProviders(username);
        }

        public MfaResponse SendMfaCode(string username, string password, string type, string deviceDescription)
        {
            return EndPoint.SendMfaCode(username, password, type, deviceDescription);
        }

        /// <summary>
        /// The boolean rememberMestring is forwarded under its own name with no conversion.
        /// </summary>
        public LoginModel VerifyMfaCode(string username, string password, string requestId, string code, bool rememberMestring)
        {
            return EndPoint.VerifyMfaCode(username, password, requestId, code, rememberMestring);
        }

        public IEnumerable<MobileProductGroup> GetPagedProductGroups(string searchText, int page, int rowCount, IList<string> storeIds = null, bool invalidateCache = false)
        {
            return EndPoint.GetPagedProductGroups(searchText, page, rowCount, storeIds, invalidateCache);
        }

        public IEnumerable<MobileSchool> GetPagedSchools(string searchText, int page, int rowCount)
        {
            return EndPoint.GetPagedSchools(searchText, page, rowCount);
        }

        public IEnumerable<MobileStore> GetPagedStores(string searchText, int page, int rowCount)
        {
            return EndPoint.GetPagedStores(searchText, page, rowCount);
        }

        public MobilePasswordResetKey GetPasswordResetKey(string deviceID)
        {
            return EndPoint.GetPasswordResetKey(deviceID);
        }

        public MobileProduct GetProduct(string productKey, bool invalidateCache = false)
        {
            return EndPoint.GetProduct(productKey, invalidateCache);
        }

        /// <summary>
        /// The parameter order differs from GetCatalog: barcode comes after districtWide here.
        /// Named arguments avoid mixing up the two string positions.
        /// </summary>
        public int GetProductCount(
            string searchText,  
            bool districtWide = false, 
            string barcode = null,
            IList<string> storeIds = null,
            IList<string> schoolIds = null,
            IList<string> grades = null,
            IList<string> homeRooms = null,
            IList<string> productGroups = null)
        {
            return EndPoint.GetProductCount(searchText, districtWide, barcode, storeIds, schoolIds, grades, homeRooms, productGroups);
        }

        /// <summary>
        /// Although this returns a count, page and rowCount are still required and forwarded
        /// unchanged.
        /// </summary>
        public int GetProductGroupCount(string searchText, int page, int rowCount)
        {
            return EndPoint.GetProductGroupCount(searchText, page, rowCount);
        }

        public IEnumerable<MobileProductGroup> GetProductGroups(string searchText, IList<string> storeIds = null, bool invalidateCache = false)
        {
            return EndPoint.GetProductGroups(searchText, storeIds, invalidateCache);
        }

        public IEnumerable<MobileProductSort> GetProductSort(string storeKey, string categoryId)
        {
            return EndPoint.GetProductSort(storeKey, categoryId);
        }

        public int GetSchoolCount(string searchText)
        {
            return EndPoint.GetSchoolCount(searchText);
        }

        public IEnumerable<MobileSchool> GetSchools(string searchText)
        {
            return EndPoint.GetSchools(searchText);
        }

        public IEnumerable<MobileStockOption> GetStockOptions(string productRef, string studentId = null, string searchText = null)
        {
            return EndPoint.GetStockOptions(productRef, studentId, searchText);
        }

        public int GetStockOptionsCount(string productRef, string studentId = null, string searchText = null)
        {
            return EndPoint.GetStockOptionsCount(productRef, studentId, searchText);
        }

        public int GetStoreCount(string searchText)
        {
            return EndPoint.GetStoreCount(searchText);
        }

        public IEnumerable<MobileStore> GetStores(string searchText)
        {
            return EndPoint.GetStores(searchText);
        }

        public IEnumerable<MobileMultiLineInvoice> GetStudentInvoices(string studentId)
        {
            return EndPoint.GetStudentInvoices(studentId);
        }

        public IEnumerable<MobileStudent> GetStudents(string searchText, bool hasInvoicesOnly, bool activeStudentsOnly, bool showMealsOnly, string productKey = null, string schoolNumber = null)
        {
            return EndPoint.GetStudents(searchText, hasInvoicesOnly, activeStudentsOnly, showMealsOnly, productKey, schoolNumber);
        }

        public MobileStudent GetStudentByStudentKey(string studentKey)
        {
            return EndPoint.GetStudentByStudentKey(studentKey);
        }

        public int GetWebFormCount(string productRef)
        {
            return EndPoint.GetWebFormCount(productRef);
        }

        public IEnumerable<MobileWebForm> GetWebForms(string productRef)
        {
            return EndPoint.GetWebForms(productRef);
        }

        /// <summary>
        /// The username-and-password overload and the session-token overload share a name, so a
        /// single string argument always binds to the token form.
        /// </summary>
        public MobileLogin Login(string userName, string password)
        {
            return EndPoint.Login(userName, password);
        }

        public MobileLogin Login(string sessionToken)
        {
            return EndPoint.Login(sessionToken);
        }

        public MobileLogin LoginRememberMe(string sessionToken, string username, string mfaSessionKey)
        {
            return EndPoint.LoginRememberMe(sessionToken, username, mfaSessionKey);
        }

        /// <summary>
        /// No result is returned. Any failure can only reach the caller as an exception from the
        /// endpoint.
        /// </summary>
        public void Logout()
        {
            EndPoint.Logout();
        }

        public MobilePasswordResetStatus RequestPasswordValidationCode(string email, string phone, string deviceID)
        {
            return EndPoint.RequestPasswordValidationCode(email, phone, deviceID);
        }

        public MobilePasswordResetStatus ResetPassword(string passwordResetKey, string password, string deviceID)
        {
            return EndPoint.ResetPassword(passwordResetKey, password, deviceID);
        }

        /// <summary>
        /// Both emailAddress and phoneNumber are forwarded together, and no choice between them is
        /// made here.
        /// </summary>
        public void SendEmailPhoneReceipt(string emailAddress, string phoneNumber, string orderKey, string receipt)
        {
            EndPoint.SendEmailPhoneReceipt(emailAddress, phoneNumber, orderKey, receipt);
        }

        public IEnumerable<MobileStockOption> UpdateBarcode(string productRef, string stockOptionId, string barcode)
        {
            return EndPoint.UpdateBarcode(productRef, stockOptionId, barcode);
        }

        public string UpdateProductImage(string productRef, string fileName, string name, string description, byte[] image, bool enableLinkToViewLargerImage)
        {
            return EndPoint.UpdateProductImage(productRef, fileName, name, description, image, enableLinkToViewLargerImage);
        }

        public bool UpdateProductSort(IList<MobileProductSort> products, string storeKey, string categoryId)
        {
            return EndPoint.UpdateProductSort(products, storeKey, categoryId);
        }

        public bool RecordOpenCashDrawer(string storeKey, string paymentMethodId, string providerId)
        {
            return EndPoint.RecordOpenCashDrawer(storeKey, paymentMethodId, providerId);
        }

        public MobilePasswordResetValidationCodeResult ValidatePasswordResetCode(string deviceID, string code)
        {
            return EndPoint.ValidatePasswordResetCode(deviceID, code);
        }

        public MobileUserDetails GetUserDetails(string token = null)
        {
            return EndPoint.GetUserDetails(token);
        }

        /// <summary>
        /// The start date is passed as a string with no parsing here, unlike GetShifts, which takes
        /// a DateTime.
        /// </summary>
        public IEnumerable<MobilePayment> GetPayments(string startDate)
        {
            return EndPoint.GetPayments(startDate); 
        }

        public IEnumerable<MobilePayment> GetPaymentsByOrderGroupId(string orderGroupId)
        {
            return EndPoint.GetPaymentsByOrderGroupId(orderGroupId);
        }

        public MobilePayment GetPaymentByOrder(string orderId)
        {
            return EndPoint.GetPaymentByOrder(orderId);
        }

        /// <summary>
        /// The admin credentials and the refund flag pass through untouched, so any check on them
        /// happens behind the endpoint.
        /// </summary>
        public MobileRefundOrderResult PaymentRefund(MobilePayment payments, bool refundFullAmount, string refundReason, string adminUserName, string adminPassword)
        {
            return EndPoint.PaymentRefund(payments, refundFullAmount, refundReason, adminUserName, adminPassword);
        }

        public MobileReceiptContactInfo GetReceiptContactInfo(string ccKey)
        {
            return EndPoint.GetReceiptContactInfo(ccKey);
        }

        public MobileReceiptContactInfo UpdateReceiptContactInfo(string ccKey, string email, string phoneNumber)
        {
            return EndPoint.UpdateReceiptContactInfo(ccKey, email, phoneNumber);
        }

        /// <summary>
        /// clientKey defaults to null when omitted, and that null is forwarded.
        /// </summary>
        public IEnumerable<MobileFeatureFlag> GetFeatureFlags(
            string clientKey = null)
        {
            return EndPoint.GetFeatureFlags(clientKey);

        }

        public MobileFeatureFlag GetFeatureFlag(
            string featureFlag,
            string clientKey = null)
        {
            return EndPoint.GetFeatureFlag(featureFlag, clientKey);
        }

        /// <summary>
        /// Takes the same ticket-list type as checkout but goes direct to the endpoint, without the
        /// aggregator.
        /// </summary>
        public MobileProductStudent GetProductStudentData(string studentKey, string productKey, ITicketList<TicketListItem> ticketList)
        {
            return EndPoint.GetProductStudentData(studentKey, productKey, ticketList);
        }

        public IEnumerable<MobileShiftUser> GetShiftUsers()
        {
            return EndPoint.GetShiftUsers();
        }

        public MobileAddShiftUserResult AddShiftUser(ShiftUser shiftUser)
        {
            return EndPoint.AddShiftUser(shiftUser);
        }

        /// <summary>
        /// Returns the same result type as AddShiftUser, so callers read both outcomes the same
        /// way.
        /// </summary>
        public MobileAddShiftUserResult DeleteShiftUser(ShiftUser shiftUser)
        {
            return EndPoint.DeleteShiftUser(shiftUser);
        }

        public MobileEODSalesSummary GetEODSalesSummary(string shiftKey, string deviceName, string startDate)
        {
            return EndPoint.GetEODSalesSummary(shiftKey, deviceName, startDate);
        }

        /// <summary>
        /// A single call covers both starting and ending a shift. CloseOutShift is the separate
        /// path that also takes a token.
        /// </summary>
        public MobileShiftStartEndResult StartEndShift(MobileShift shift)
        {
            return EndPoint.StartEndShift(shift);
        }

        public IEnumerable<MobileShift> GetShifts(DateTime startDate, string deviceName)
        {
            return EndPoint.GetShifts(startDate, deviceName);
        }

        public MobileShiftStartEndResult CloseOutShift(string token, MobileShift mobileShift)
        {
            return EndPoint.CloseOutShift(token, mobileShift);
        }

        /// <summary>
        /// Like every non-checkout member, this resolves the first registered endpoint at call
        /// time.
        /// </summary>
        public MobileShift GetShiftByKey(string shiftKey)
        {
            return EndPoint.GetShiftByKey(shiftKey);
        }
    }
}
