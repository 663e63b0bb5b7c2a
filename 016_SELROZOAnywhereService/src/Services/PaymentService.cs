/*
 * Payment operations over the endpoint client, with AutoMapper converting between mobile payment
 * models and app Transaction and result types in both directions. Reads map endpoint results to
 * app models; the refund maps the app transaction to a mobile payment before sending it and maps
 * the endpoint's result back.
 */
using System;
using AutoMapper;
using System.Collections.Generic;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Service.Common.Interfaces;
using SELROZO.Anywhere.Service.Common.Models;
using SELROZO.Anywhere.Models.Polymorph;
using SELROZO.Anywhere.Service.RequestModels;
using SELROZO.Anywhere.Service.ResponseModels;
using Newtonsoft.Json;

namespace SELROZO.Anywhere.Service.Services
{
    public class PaymentService : ServiceBase, IPaymentService
    {
        public PaymentService(IEndpointServiceClient endpoint, IMapper mapper) : base(endpoint, mapper)
        {
        }

        public IEnumerable<Transaction> GetPayments(string startDate)
        {
            var mobilePayments = Endpoint.GetPayments(startDate);
            var payments = new List<Transaction>();
            // Each payment is mapped on its own, so one that fails to map is logged and skipped:
            // with five payments and one bad, four come back. A null collection from the endpoint
            // makes the foreach throw.
            foreach (var mobilePayment in mobilePayments)
            {
                try
                {
                    payments.Add(Mapper.Map<MobilePayment, Transaction>(mobilePayment));
                }
                catch (Exception ex) { System.Diagnostics.Trace.TraceError("Payment {0} could not be mapped: {1}", mobilePayment?.PaymentId, ex); }
            }
            return payments;
        }

        public IEnumerable<Transaction> GetPaymentsByOrderGroupId(string orderGroupId)
        {
            var mobilePayments = Endpoint.GetPaymentsByOrderGroupId(orderGroupId);
            // Maps the whole sequence in one call, so a single unmappable payment fails the call
            // instead of being skipped.
            return Mapper.Map<IEnumerable<MobilePayment>, IEnumerable<Transaction>>(mobilePayments);
        }

        public Transaction GetPaymentByOrder(string orderId)
        {
            var mobilePayment = Endpoint.GetPaymentByOrder(orderId);
            return Mapper.Map<MobilePayment, Transaction>(mobilePayment);
        }

        public RefundOrderResult PaymentRefund(Transaction payments, bool refundFullAmount, string refundReason, string adminUserName, string adminPassword)
        {
            var mobilePayment = Mapper.Map<Transaction, MobilePayment>(payments);
            var result = Endpoint.PaymentRefund(mobilePayment, refundFullAmount, refundReason, adminUserName, adminPassword);
            return Mapper.Map<MobileRefundOrderResult, RefundOrderResult>(result);
        }

        public ReceiptContactInfo GetReceiptContactInfo(string ccKey)
        {
            // Map<ReceiptContactInfo> infers the source type from the runtime object the endpoint
            // returns.
            return Mapper.Map<ReceiptContactInfo>(Endpoint.GetReceiptContactInfo(ccKey));
        }

        public ReceiptContactInfo UpdateReceiptContactInfo(string ccKey,  string email, string phoneNumber)
        {
            return Mapper.Map<ReceiptContactInfo>(Endpoint.UpdateReceiptContactInfo(ccKey, email, phoneNumber));
        }
    }
}
