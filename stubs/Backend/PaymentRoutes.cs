// Stands in for the real back-end server: taking a payment (stock, invoices, meal balances, promo uses), payment
// history, refunds and the end-of-day sales summary.
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Service.Common.Models;
using SELROZO.Anywhere.Service.RequestModels;
using SELROZO.Anywhere.Service.ResponseModels;

namespace Backend
{
    public static class PaymentRoutes
    {
        private const string Api = "/mobilepay/3.0/payments";

        public static void Map(WebApplication app, State state)
        {
            app.MapGet(Api, (HttpContext context) =>
            {
                context.SignedIn(state);
                var start = context.QueryDate("createdDateStart") ?? DateTime.MinValue;
                var type = context.Query("paymentType") ?? "all";
                var items = state.Payments
                    .Where(p => p.Wire.Date >= start && (type == "all" || string.Equals(p.PaymentCode, type, StringComparison.OrdinalIgnoreCase)))
                    .OrderByDescending(p => p.Wire.Date)
                    .Take(context.QueryInt("rowCount", 1000))
                    .Select(p => p.Wire)
                    .ToList();
                return Wire.Json(new PaymentsResponse { Result = 1, items = items, Metadata = CatalogRoutes.Paging(context, items.Count) });
            });

            app.MapGet(Api + "/by-groupid/{orderGroupId}", (HttpContext context, string orderGroupId) =>
            {
                context.SignedIn(state);
                return Wire.Json(new PaymentsResponse { Result = 1, items = state.Payments.Where(p => p.Wire.OrderGroupId == orderGroupId).Select(p => p.Wire).ToList() });
            });

            app.MapGet(Api + "/by-orderid/{orderId}", (HttpContext context, string orderId) =>
            {
                context.SignedIn(state);
                var items = state.Payments.Where(p => p.Wire.OrderId == orderId).OrderBy(p => p.Wire.TxnType == "sale" ? 0 : 1).Select(p => p.Wire).ToList();
                if (items.Count == 0)
                {
                    throw new ApiError(404, $"Order {orderId} not found.");
                }

                return Wire.Json(new PaymentsResponse { Result = 1, items = items });
            });

            // A refund needs an admin (the signed-in one, or one named with a password); it gives back stock,
            // invoice payments and meal balance, and is kept as a payment of type refund.
            app.MapPost(Api + "/by-id/{paymentId}/refund", (HttpContext context, string paymentId) =>
            {
                var session = context.SignedIn(state);
                var body = context.Body<PostRefundRequest>();
                Wire.RequireAdmin(state, session, body.AdminUserName, body.AdminPassword);
                var sale = state.Payments.FirstOrDefault(p => p.Wire.PaymentId == paymentId && p.Wire.TxnType == "sale")
                           ?? throw new ApiError(404, $"Payment {paymentId} not found.");
                var refs = body.RefundItems?.Select(i => i.ItemRef).ToList() ?? new List<string>();
                var lines = sale.Lines.Where(l => !l.Refunded && (body.RefundFullAmount || refs.Contains(l.ItemRef))).ToList();
                if (lines.Count == 0)
                {
                    throw new ApiError(400, "This transaction was already refunded.");
                }

                foreach (var line in lines)
                {
                    Reverse(line);
                    line.Refunded = true;
                    sale.Wire.PaymentItems.First(i => i.ItemRef == line.ItemRef).CanBeRefunded = false;
                }

                sale.Wire.CanBeRefunded = sale.Lines.Any(l => !l.Refunded);
                var refund = Record(state, sale.Wire.ShiftKey, sale.DeviceName, session.User, sale.PaymentCode, lines, "refund", sale.Wire);
                refund.Wire.PaymentRefundReason = body.RefundReason;
                Console.WriteLine($"[backend] refund {refund.Wire.PaymentId} of payment {paymentId}: {Wire.Money(refund.Wire.Amount + refund.Wire.SalesTax)} by {refund.PaymentCode}");
                return Wire.Json(new RefundResponse { Result = 1, Message = "Transaction has been refunded.", Type = "Payment", Item = sale.Wire });
            });

            app.MapGet(Api + "/subtotal", (HttpContext context) =>
            {
                context.SignedIn(state);
                var start = context.QueryDate("createdDateStart") ?? DateTime.UtcNow.Date;
                var shiftKey = context.Query("shiftKey");
                var device = context.Query("deviceName");
                var items = state.Payments
                    .Where(p => p.Wire.Date >= start && (shiftKey == null || p.Wire.ShiftKey == shiftKey) && (device == null || p.DeviceName == device))
                    .GroupBy(p => p.PaymentCode)
                    .Select(g => new MobilePaymentSubTotal
                    {
                        PaymentCode = g.Key,
                        PaymentDate = g.Max(p => p.Wire.Date),
                        DeviceName = device,
                        User = string.Join(", ", g.Select(p => p.UserLoginId).Distinct()),
                        Operator = string.Join(", ", g.Select(p => p.UserLoginId).Distinct()),
                        Count = g.Count(p => p.Wire.TxnType == "sale"),
                        Total = g.Sum(p => p.Wire.Amount + p.Wire.SalesTax),
                        TaxableSales = g.Sum(p => p.TaxableSales),
                        NonTaxableSales = g.Sum(p => p.Wire.Amount - p.TaxableSales),
                        TotalSalesBeforeTax = g.Sum(p => p.Wire.Amount),
                        SalesTax = g.Sum(p => p.Wire.SalesTax),
                        TotalSaleswithTax = g.Sum(p => p.Wire.Amount + p.Wire.SalesTax),
                        MobileCheckDetail = g.Key != "check" ? null : g.Select(p => new MobileCheckDetail { CheckNumber = p.Wire.BillingAcctDesc, CheckAmount = p.Wire.Amount + p.Wire.SalesTax }).ToList()
                    })
                    .ToList();
                return Wire.Json(new GetPaymentSubtotalResponse { Result = 1, Items = items });
            });
        }

        /// <summary>
        /// Takes the payment for priced lines: a keyed card must pass the Luhn check and not be expired (else the order
        /// is answered as declined and nothing is kept); the method must be accepted; then stock, invoices, meal balances
        /// and promo uses change and the sale is kept.
        /// </summary>
        public static FundingResponse Take(State state, Session session, CheckoutRoutes.Priced priced, CheckoutRequest body, Cart cart)
        {
            if (priced.Lines.Count == 0)
            {
                throw new ApiError(400, "The cart is empty.");
            }

            var details = body.PaymentMethodDetails ?? throw new ApiError(400, "Payment details are required.");
            var code = PaymentCode(details);
            if (code == "check" && string.IsNullOrWhiteSpace(details.CheckNumber))
            {
                throw new ApiError(400, "A check number is required.");
            }

            var accepted = priced.Lines.Where(l => l.Kind == "product").Select(l => state.FindStore(l.StoreId)?.PaymentTypes ?? new List<string>())
                .Concat(priced.Lines.Any(l => l.Kind != "product") ? new[] { state.Seed.District.PaymentTypes } : Array.Empty<List<string>>());
            if (code != "card" && accepted.Any(types => !types.Contains(code)))
            {
                throw new ApiError(400, $"Payment by {code} is not accepted for this purchase.");
            }

            var declined = Decline(details);
            var confirmation = new MobileFundingConfirmationItem
            {
                CorrelationId = body.CorrelationId,
                OrderDate = DateTime.UtcNow,
                DbaName = state.Seed.District.DistrictName,
                ClientKey = state.Seed.District.DistrictSID,
                Result = declined ?? MobileFundingResult.Success,
                SalesTax = priced.Tax,
                Total = priced.SubTotal + priced.Tax,
                ProductRefs = priced.Lines.Where(l => l.Kind == "product").Select(l => l.Product.ProductKey).Distinct().ToList(),
                InvoiceKeys = priced.Lines.Where(l => l.Kind == "invoice").Select(l => l.Invoice.InvoiceKey).ToList(),
                StudentKeys = priced.Lines.Where(l => l.Kind == "meal").Select(l => l.Student.StudentKey).ToList()
            };

            if (declined == null)
            {
                foreach (var line in priced.Lines)
                {
                    Apply(line);
                }

                if (priced.Applied != null)
                {
                    state.PromoUses[priced.Applied.Id] = state.PromoUses.GetValueOrDefault(priced.Applied.Id) + 1;
                }

                if (cart != null)
                {
                    cart.Paid = true;
                }

                var sale = Record(state, body.ShiftKey, body.DeviceDesc, session.User, code, priced.Lines, "sale", null);
                sale.Wire.Confirmation = details.IsProcessedExternally ? details.ExternalAuthCode : code is "cash" or "check" ? sale.Wire.OrderId : CheckoutRoutes.NewAuthorizationCode();
                sale.Wire.BillingAcctDesc = code == "check" ? details.CheckNumber
                    : code == "cash" ? "Cash"
                    : $"****{details.AccountNumberLastFour ?? Last4(details.AccountNumber)}";
                sale.Wire.PaymentGatewayName = $"{session.User.FirstName} {session.User.LastName}";
                sale.Wire.StoreId = priced.Lines.FirstOrDefault(l => l.StoreId != null)?.StoreId;
                confirmation.OrderId = confirmation.OrderKey = sale.Wire.OrderId;
                confirmation.OrderGroupId = sale.Wire.OrderGroupId;
                confirmation.AuthorizationCode = code is "cash" or "check" ? null : sale.Wire.Confirmation;
                confirmation.GatewayTxnId = details.IsProcessedExternally ? details.GatewayTxnId : $"TXN{sale.Wire.PaymentId}";
                Console.WriteLine($"[backend] sale {sale.Wire.OrderId}: {priced.Lines.Count} line(s), {Wire.Money(confirmation.Total)} by {code}{(priced.Applied != null ? $", promo {priced.Applied.Id}" : string.Empty)}{(details.SignatureImage?.Length > 0 ? ", signed" : string.Empty)}, salesTag \"{body.Location}\"");
            }
            else
            {
                Console.WriteLine($"[backend] payment of {Wire.Money(confirmation.Total)} by {code} declined: {declined}");
            }

            return new FundingResponse { Result = 1, Items = new List<MobileFundingConfirmationItem> { confirmation } };
        }

        private static Payment Record(State state, string shiftKey, string deviceName, User user, string code, List<Line> lines, string type, MobilePayment original)
        {
            var id = state.NextId();
            var sign = type == "refund" ? -1 : 1;
            foreach (var line in lines.Where(l => l.ItemRef == null))
            {
                line.ItemRef = $"{id}-{lines.IndexOf(line) + 1}";
            }

            var payment = new Payment
            {
                PaymentCode = code,
                DeviceName = deviceName,
                UserLoginId = user.LoginId,
                TaxableSales = sign * lines.Where(l => l.Tax > 0).Sum(l => l.Amount),
                Lines = lines,
                Wire = new MobilePayment
                {
                    PaymentId = id,
                    OrderId = original?.OrderId ?? $"O{id}",
                    OrderGroupId = original?.OrderGroupId ?? $"G{id}",
                    Date = DateTime.UtcNow,
                    StoreId = original?.StoreId,
                    TxnType = type,
                    PaymentGatewayId = code,
                    PaymentGatewayName = original?.PaymentGatewayName,
                    BillingAcctCode = code,
                    BillingAcctDesc = original?.BillingAcctDesc,
                    Confirmation = original?.Confirmation,
                    Amount = sign * lines.Sum(l => l.Amount),
                    SalesTax = sign * lines.Sum(l => l.Tax),
                    CanBeRefunded = type == "sale",
                    ShiftKey = shiftKey,
                    PaymentItems = lines.Select(l => new MobilePaymentItem
                    {
                        ItemRef = l.ItemRef,
                        Name = l.Kind == "product" ? $"{l.Product.Name} {l.StockOption.Name}".Trim() : l.Kind == "invoice" ? $"Invoice {l.Invoice.InvoiceID}" : "Meal account deposit",
                        Id = l.Kind == "product" ? l.Product.ProductId : l.Kind == "invoice" ? l.Invoice.InvoiceID : l.Student.StudentNumber,
                        StudentNumber = l.Student?.StudentNumber,
                        StudentName = l.Student == null ? null : $"{l.Student.FirstName} {l.Student.LastName}",
                        UnitPrice = l.UnitPrice,
                        Quantity = l.Quantity,
                        Price = sign * l.Amount,
                        SalesTax = sign * l.Tax,
                        Reference = l.Kind == "product" ? l.StockOption.StockOptionID : l.Invoice?.InvoiceKey ?? l.Student.StudentKey,
                        CanBeRefunded = type == "sale",
                        Properties = l.Kind != "product" ? null : CheckoutRoutes.FormValues(l).Select(v => new MobilePaymentItemProperty { Name = v.Label, Value = v.Value, DisplayResponse = v.DisplayResponse }).ToList()
                    }).ToList()
                }
            };
            state.Payments.Add(payment);
            return payment;
        }

        private static void Apply(Line line)
        {
            switch (line.Kind)
            {
                case "product" when !line.StockOption.QuantityUnlimited:
                    line.StockOption.QuantityAvailable -= line.Quantity;
                    break;
                case "invoice":
                    var left = line.Amount;
                    foreach (var item in line.Invoice.InvoiceItemDetails.Where(d => d.InvoiceItemPrice > d.InvoiceItemTotalPayments))
                    {
                        var part = Math.Min(left, item.InvoiceItemPrice - item.InvoiceItemTotalPayments);
                        item.InvoiceItemTotalPayments += part;
                        item.InvoiceItemPaymentCount++;
                        left -= part;
                        if (left <= 0)
                        {
                            break;
                        }
                    }

                    break;
                case "meal":
                    line.Student.Balance += line.Amount;
                    line.Student.BalanceLastUpdated = DateTime.UtcNow;
                    break;
            }
        }

        private static void Reverse(Line line)
        {
            switch (line.Kind)
            {
                case "product" when !line.StockOption.QuantityUnlimited:
                    line.StockOption.QuantityAvailable += line.Quantity;
                    break;
                case "invoice":
                    var left = line.Amount;
                    foreach (var item in line.Invoice.InvoiceItemDetails.AsEnumerable().Reverse().Where(d => d.InvoiceItemTotalPayments > 0))
                    {
                        var part = Math.Min(left, item.InvoiceItemTotalPayments);
                        item.InvoiceItemTotalPayments -= part;
                        left -= part;
                        if (left <= 0)
                        {
                            break;
                        }
                    }

                    break;
                case "meal":
                    line.Student.Balance -= line.Amount;
                    line.Student.BalanceLastUpdated = DateTime.UtcNow;
                    break;
            }
        }

        /// <summary>cash, check, or the card brand (from the method type, else the account number's first digit).</summary>
        private static string PaymentCode(MobilePaymentDetails details)
        {
            switch (details.PaymentMethodType)
            {
                case MobilePaymentMethodType.Cash: return "cash";
                case MobilePaymentMethodType.Check: return "check";
                case MobilePaymentMethodType.Visa: return "visa";
                case MobilePaymentMethodType.MasterCard: return "mastercard";
                case MobilePaymentMethodType.Discover: return "discover";
                case MobilePaymentMethodType.AMEX: return "amex";
            }

            return details.AccountNumber?.FirstOrDefault() switch
            {
                '4' => "visa",
                '5' or '2' => "mastercard",
                '3' => "amex",
                '6' => "discover",
                _ => "card"
            };
        }

        /// <summary>Why a keyed card is declined, or null: a number failing the Luhn check, or an expiry date in the past.</summary>
        private static MobileFundingResult? Decline(MobilePaymentDetails details)
        {
            if (details.IsProcessedExternally || string.IsNullOrEmpty(details.AccountNumber))
            {
                return null;
            }

            var digits = details.AccountNumber.Where(char.IsDigit).Select(c => c - '0').Reverse().ToList();
            var sum = digits.Select((d, i) => i % 2 == 1 ? (d * 2 > 9 ? d * 2 - 9 : d * 2) : d).Sum();
            if (digits.Count < 12 || sum % 10 != 0)
            {
                return MobileFundingResult.InvalidAcctNumber;
            }

            var year = details.ExpirationYear < 100 ? 2000 + details.ExpirationYear : details.ExpirationYear;
            if (details.ExpirationMonth < 1 || details.ExpirationMonth > 12 || new DateTime(year, details.ExpirationMonth, 1).AddMonths(1) <= DateTime.UtcNow)
            {
                return MobileFundingResult.InvalidExpirationDate;
            }

            return null;
        }

        private static string Last4(string number) => number == null || number.Length < 4 ? number : number.Substring(number.Length - 4);
    }
}
