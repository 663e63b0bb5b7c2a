/*
 * Records payments in the local data store as Transaction rows built from a ticket list, and later
 * updates or deletes them by merchant reference number, which serves as the row Id. A mobile
 * payment's method type is first reduced to an account or check number and a PaymentType; then the
 * list's totals and one mapped TransactionItem per ticket item are saved in one write transaction.
 * Item mapping uses a static AutoMapper instance that SetMapper must supply first. Each database
 * method catches and logs its own exceptions, so callers are not told of a failure.
 */
using AutoMapper;
using System;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Models.Interfaces;
using SELROZO.Anywhere.Service.Common.Models;
using SELROZO.Anywhere.DataService;
using SELROZO.Anywhere.DataService.Models;
using TinyIoC;
using Dravilio.Logging.Common.Interfaces;

namespace SELROZO.Anywhere.Service.Helpers
{
    /// <summary>
    /// Helper class for creating Transaction logs.
    /// </summary>
    public static class TransactionLogHelper
    {
        /// <summary>
        /// Shared by all calls and set only through SetMapper; while it is null,
        /// CreateTransactionItem fails and CreateTransactionLog logs that error instead of saving.
        /// </summary>
        private static IMapper _mapper;
        /// <summary>
        /// Assigned once, in the static constructor.
        /// </summary>
        private static readonly IYuleLog Logger;

        /// <summary>
        /// Saves a mobile transaction.
        /// </summary>
        /// <param name="ticketList"></param>
        /// <param name="merchantReferenceNumber"></param>
        /// <param name="mobilePaymentDetails"></param>
        public static void CreateTransactionLog(this ITicketList<TicketListItem> ticketList, string merchantReferenceNumber, MobilePaymentDetails mobilePaymentDetails)
        {
            // We want to set the account or check number if they are a wpConnect user.
            string accountNumber = null, checkNumber = null;
            // Only the four account-style methods keep AccountNumber and only Check keeps
            // CheckNumber; for any other type both stay null and CreateTransaction stores them as
            // empty strings. For example, a Check payment is saved with its check number, an empty
            // account number and PaymentType Check.
            switch (mobilePaymentDetails.PaymentMethodType)
            {
                case MobilePaymentMethodType.DatacapToken:
                case MobilePaymentMethodType.Identifier:
                case MobilePaymentMethodType.NonCurrentCreditCardNumber:
                case MobilePaymentMethodType.NonCurrentPersonalCheckNumber:
                    accountNumber = mobilePaymentDetails.AccountNumber;
                    break;
                case MobilePaymentMethodType.Check:
                    checkNumber = mobilePaymentDetails.CheckNumber;
                    break;
            }

            // mobilePaymentDetails is read here, outside the try in the called overload, so a null
            // argument throws to the caller instead of being logged.
            ticketList.CreateTransactionLog(merchantReferenceNumber, GetPaymentType(mobilePaymentDetails.PaymentMethodType), checkNumber: checkNumber, accountNumber: accountNumber);
        }

        /// <summary>
        /// Save a mobile transaction.
        /// </summary>
        /// <param name="ticketList"></param>
        /// <param name="merchantReferenceNumber"></param>
        /// <param name="paymentType"></param>
        public static void CreateTransactionLog(this ITicketList<TicketListItem> ticketList, string merchantReferenceNumber, DataService.Models.PaymentType paymentType, int TransactionResult = 0, string accountNumber = null, string checkNumber = null, string orderkey = null, string creditcardType = null)
        {
            // Any exception, from the database or from item mapping, is logged and not rethrown,
            // so the caller cannot tell whether the row was saved.
            try
            {
                var dbContext = new DbContext();
                using (var transaction = dbContext.BeginWrite())
                {
                    var t = CreateTransaction(ticketList, paymentType, merchantReferenceNumber, TransactionResult, checkNumber: checkNumber, orderkey: orderkey, acountNumber: accountNumber, creditcardType: creditcardType);
                    // Items are added to t.TransactionItems before Create, so the transaction and
                    // its items reach the repository in one call within the same write
                    // transaction.
                    foreach (var ticketListItem in ticketList)
                        CreateTransactionItem(t, ticketListItem);
                    dbContext.TransactionRepository.Create(t);
                    transaction.Commit();
                }
            }
            catch (System.Exception ex)
            {
                Logger.Error(() => ex.Message, ex, method: "CreateTransactionLog");
            }

        }

        /// <summary>
        /// Sets the mapper.
        /// </summary>
        /// <param name="ticketList"></param>
        /// <param name="mapper"></param>
        public static void SetMapper(this ITicketList<TicketListItem> ticketList, IMapper mapper)
        {
            // The mapper goes into the static field, so it applies to every later call no matter
            // which ticket list set it.
            _mapper = mapper;
        }

       /// <summary>
       /// Saves and updates the transaction
       /// </summary>
       /// <param name="ticketList"></param>
       /// <param name="t"></param>
        public static void UpdateTransactionLog(this ITicketList<TicketListItem> ticketList, SELROZO.Anywhere.DataService.Models.Transaction t)
        {
            try
            {
                var dbContext = new DbContext();
                using (var transaction = dbContext.BeginWrite())
                {                   
                    // Both timestamps are set on the caller's object before Update, so the passed
                    // Transaction is changed even if the write later fails.
                    t.ProcessedDate = DateTimeOffset.Now;
                    t.LastAttemptedDate = DateTimeOffset.Now;
                    dbContext.TransactionRepository.Update(t);
                    transaction.Commit();
                }
            }
            catch (System.Exception ex)
            {
                Logger.Error(() => ex.Message, ex, method: "UpdateTransactionLog");
            }

        }

        /// <summary>
        /// Saves and updates the transaction
        /// </summary>
        /// <param name="ticketList"></param>
        /// <param name="merchantReferenceNumber"></param>
        /// <param name="accountNumber"></param>
        /// <param name="authCode"></param>
        /// <param name="creditcardType"></param>
        public static void UpdateTransactionLogByID(this ITicketList<TicketListItem> ticketList, string merchantReferenceNumber, string accountNumber, string authCode, string creditcardType)
        {
            try
            {
                var dbContext = new DbContext();
                using (var transaction = dbContext.BeginWrite())
                {
                    // Looked up by merchantReferenceNumber because CreateTransaction uses it as
                    // Id; the three fields are overwritten even when the new values are null.
                    var t = dbContext.TransactionRepository.GetById(merchantReferenceNumber);
                    t.AccountNumber = accountNumber;
                    t.AuthCode = authCode;
                    t.CreditCardType = creditcardType;
                    
                    dbContext.TransactionRepository.Update(t);
                    transaction.Commit();
                }
            }
            catch (System.Exception ex)
            {
                Logger.Error(() => ex.Message, ex, method: "UpdateTransactionLogByID");
            }

        }

        /// <summary>
        /// Deletes the transaction
        /// </summary>
        /// <param name="ticketList"></param>
        /// <param name="merchantReferenceNumber"></param>
        public static void DeleteTransactionLog(this ITicketList<TicketListItem> ticketList, string merchantReferenceNumber)
        {
            try
            {
                var dbContext = new DbContext();
                using (var transaction = dbContext.BeginWrite())
                {
                    // Deletes by the same Id that CreateTransaction assigned from the merchant
                    // reference number.
                    dbContext.TransactionRepository.Delete(merchantReferenceNumber);
                    transaction.Commit();
                }
            }
            catch (System.Exception ex)
            {
                Logger.Error(() => ex.Message, ex, method: "DeleteTransactionLog");
            }

        }

        /// <summary>
        /// Creates a transaction object.
        /// </summary>
        /// <param name="ticketList"></param>
        /// <returns></returns>
        private static DataService.Models.Transaction CreateTransaction(ITicketList<TicketListItem> ticketList, DataService.Models.PaymentType paymentType, string merchantReferenceNumber, int TransactionResult, string acountNumber = null, string checkNumber = null, string orderkey = null, string creditcardType = null)
        {
            // TransactionResult is stored as text, so the default 0 becomes "0", and PaymentMethod
            // is the enum name, e.g. PaymentType.POS becomes "POS". Null account and check numbers
            // become empty strings while OrderKey and CreditCardType stay null; the three dates
            // each read the clock separately.
            var transaction = new DataService.Models.Transaction
            {
                Id = merchantReferenceNumber,
                Date = DateTimeOffset.Now,
                SubTotal = ticketList.SubTotal,
                Tax = ticketList.Tax,
                Total = ticketList.Total,
                PaymentType = paymentType,
                PaymentMethod = paymentType.ToString(),
                TransactionResult = TransactionResult.ToString(),
                OrderKey=orderkey,
                AccountNumber = acountNumber ?? string.Empty,
                CheckNumber = checkNumber ?? string.Empty,
                LastAttemptedDate = DateTimeOffset.Now,
                ProcessedDate = DateTimeOffset.Now,
                CreditCardType = creditcardType
            };
            return transaction;
        }

        /// <summary>
        /// Creates a transaction item object from a ticketListItem.
        /// </summary>
        /// <param name="t"></param>
        /// <param name="ticketListItem"></param>
        /// <typeparam name="T"></typeparam>
        private static void CreateTransactionItem<T>(DataService.Models.Transaction t, T ticketListItem)
        {

            // This is a work around for AutoMapper & Interop Assemblies
            // https://github.com/AutoMapper/AutoMapper/issues/660
            // Currently this is broken in Xamarin.
            var transactionItem = _mapper.Map<T, DataService.Models.TransactionItem>(ticketListItem);

            // The map is chosen by the static type T; when it leaves Name empty, a description is
            // built from the item's runtime type instead.
            if (string.IsNullOrEmpty(transactionItem.Name))
            {
                var t1 = (object)ticketListItem as TicketListItem;
                transactionItem.Name = GetItemDescription(t1);
            }
            // Each item gets a fresh GUID Id, replacing any Id the mapper set.
            transactionItem.Id = Guid.NewGuid().ToString();
            t.TransactionItems.Add(transactionItem);
        }

        /// <summary>
        /// Gets the payment type.
        /// </summary>
        /// <param name="mobilePaymentMethodType"></param>
        /// <returns></returns>
        private static DataService.Models.PaymentType GetPaymentType(MobilePaymentMethodType mobilePaymentMethodType)
        {
            // Matches the switch in the first CreateTransactionLog overload: the four
            // account-style methods give POS, Check gives Check, ConnectSDKToken gives CreditCard,
            // and any other value falls to Cash.
            switch (mobilePaymentMethodType)
            {
                case MobilePaymentMethodType.DatacapToken:
                case MobilePaymentMethodType.Identifier:
                case MobilePaymentMethodType.NonCurrentCreditCardNumber:
                case MobilePaymentMethodType.NonCurrentPersonalCheckNumber:
                    return DataService.Models.PaymentType.POS;
                case MobilePaymentMethodType.Check:
                    return DataService.Models.PaymentType.Check;
                case MobilePaymentMethodType.ConnectSDKToken:
                    return DataService.Models.PaymentType.CreditCard;
                default:
                    return DataService.Models.PaymentType.Cash;
            }
        }

        /// <summary>
        /// Gets description of the ticklistItem
        /// </summary>
        /// <param name="ticketListItem"></param>
        /// <returns></returns>
        private static string GetItemDescription(TicketListItem ticketListItem)
        {
            // Example: an invoice item with Description "Fees" for student number 1001 gives
            // "Fees: 1001", a meal payment for that student gives "Meal Payment: 1001", and a
            // product with no student gives its Description alone. The invoice and meal cases
            // require Student to be set.
            switch (ticketListItem)
            {
                case InvoiceTicketListItem invoicePaymentTicketListItem:
                    return $@"{invoicePaymentTicketListItem.Description}: {invoicePaymentTicketListItem.Student.StudentNumber}";

                case MealPaymentTicketListItem mealPaymentTicketListItem:
                    return $@"Meal Payment: {mealPaymentTicketListItem.Student.StudentNumber}";

                case ProductTicketListItem productTicketListItem:
                    return $@"{productTicketListItem.Description}{(productTicketListItem.Student != null ? $": {productTicketListItem.Student?.StudentNumber}" : string.Empty)}";

                default:
                    return ticketListItem.Description;
            }
        }

        /// <summary>
        /// Runs once before the class is first used; the named override supplies this type as the
        /// logger's "type" constructor argument. If resolution throws, the type fails to initialize
        /// and every later call into it throws.
        /// </summary>
        static TransactionLogHelper()
        {
            Logger = TinyIoCContainer.Current.Resolve<IYuleLog>(new NamedParameterOverloads { { "type", typeof(TransactionLogHelper) } });
        }
    }
}
