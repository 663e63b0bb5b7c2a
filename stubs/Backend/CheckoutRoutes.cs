// Stands in for the real back-end server: accepted payment methods, checkout preview (tax, promo codes) and checkout,
// web carts (and the pay-in-person page that lists them), receipt contacts, receipts e-mailed or texted (recorded and
// written to the console) and cash drawer openings.
using System.Net;
using System.Security.Cryptography;
using System.Text;
using SELROZO.Anywhere.Service.Common.Models;
using SELROZO.Anywhere.Service.RequestModels;
using SELROZO.Anywhere.Service.ResponseModels;

namespace Backend
{
    public static class CheckoutRoutes
    {
        private const string Api = "/mobilepay/3.0/";

        public static void Map(WebApplication app, State state)
        {
            app.MapPost(Api + "checkout/paymentMethods", (HttpContext context) =>
            {
                context.SignedIn(state);
                var body = context.Body<GetAcceptedPaymentMethodsRequest>();
                return Wire.Json(new GetAcceptedPaymentMethodsResponse { Result = 1, PaymentTypes = Accepted(state, body.FundingDetailsInvoices, body.StoreItems, body.FundingDetailsMeals) });
            });

            app.MapPost(Api + "checkout/paymentMethods/{cartId}", (HttpContext context, string cartId) =>
            {
                context.SignedIn(state);
                return Wire.Json(new GetAcceptedPaymentMethodsResponse { Result = 1, PaymentTypes = Accepted(state, null, OpenCart(state, cartId).StoreItems, null) });
            });

            // CheckoutPreviewRequest: prices the cart without keeping anything.
            app.MapPut(Api + "checkout/process/{cartId?}", (HttpContext context, string cartId) =>
            {
                context.SignedIn(state);
                var body = context.Body<CheckoutPreviewRequest>();
                var priced = string.IsNullOrEmpty(cartId)
                    ? Price(state, body.FundingDetailsInvoices, body.StoreItems, body.FundingDetailsMeals, body.PromoCodeId)
                    : Price(state, null, OpenCart(state, cartId).StoreItems, null, body.PromoCodeId);
                return Wire.Json(Preview(state, priced));
            });

            // CheckoutRequest (funding in the body) or CheckoutByCartIdRequest (the cart's items): takes the payment.
            app.MapPost(Api + "checkout/process/{cartId?}", (HttpContext context, string cartId) =>
            {
                var session = context.SignedIn(state);
                var body = context.Body<CheckoutRequest>();
                var cart = string.IsNullOrEmpty(cartId) ? null : OpenCart(state, cartId);
                var priced = cart == null
                    ? Price(state, body.FundingDetailsInvoices, body.StoreItems, body.FundingDetailsMeals, body.PromoCodeId)
                    : Price(state, null, cart.StoreItems, null, body.PromoCodeId);
                var answer = PaymentRoutes.Take(state, session, priced, body, cart);
                if (cart != null)
                {
                    answer.RedirectUrl = answer.ReturnToSiteUrl = $"{context.Request.Scheme}://{context.Request.Host}/ipc/tickets?store=";
                }

                return Wire.Json(answer);
            });

            app.MapPost(Api + "checkout/receiptAddress/search", (HttpContext context) =>
            {
                context.SignedIn(state);
                var key = context.Body<ReceiptContactInfoRequest>().CcKey ?? string.Empty;
                return Wire.Json(new ReceiptContactInfoResponse
                {
                    Result = 1,
                    Item = state.ReceiptContacts.TryGetValue(key, out var contact) ? contact : new MobileReceiptContactInfo { Cckey = key }
                });
            });

            app.MapPost(Api + "checkout/receiptAddress/update", (HttpContext context) =>
            {
                context.SignedIn(state);
                var body = context.Body<UpdateReceiptContactInfoRequest>();
                if (string.IsNullOrEmpty(body.CcKey))
                {
                    throw new ApiError(400, "A card key is required.");
                }

                var contact = new MobileReceiptContactInfo { Cckey = body.CcKey, Email = body.Email, PhoneNumber = body.PhoneNumber };
                state.ReceiptContacts[body.CcKey] = contact;
                return Wire.Json(new ReceiptContactInfoResponse { Result = 1, Item = contact });
            });

            // The receipt of an order group (or of one order, as the history sends it).
            app.MapPost(Api + "orders/by-groupid/{orderGroupId}/receipt", (HttpContext context, string orderGroupId) =>
            {
                context.SignedIn(state);
                var body = context.Body<SendEmailRequest>();
                var payments = state.Payments.Where(p => p.Wire.TxnType == "sale" && (p.Wire.OrderGroupId == orderGroupId || p.Wire.OrderId == orderGroupId)).ToList();
                if (payments.Count == 0)
                {
                    throw new ApiError(404, $"Order {orderGroupId} not found.");
                }

                if (string.IsNullOrEmpty(body.EmailAddress) && string.IsNullOrEmpty(body.PhoneNumber))
                {
                    throw new ApiError(400, "An e-mail address or phone number is required.");
                }

                var total = payments.Sum(p => p.Wire.Amount + p.Wire.SalesTax);
                var sent = string.IsNullOrEmpty(body.EmailAddress)
                    ? $"receipt of order {orderGroupId} ({Wire.Money(total)}) texted to {body.PhoneNumber}"
                    : $"receipt of order {orderGroupId} ({Wire.Money(total)}) e-mailed to {body.EmailAddress}";
                state.Receipts.Add(sent);
                Console.WriteLine($"[backend] {sent}");
                return Results.Ok();
            });

            app.MapPut(Api + "checkout/draweropened", (HttpContext context) =>
            {
                var session = context.SignedIn(state);
                var body = context.Body<RecordOpenCashDrawerRequest>();
                var opened = $"{DateTime.UtcNow:o} drawer opened by {session.User.LoginId} (store {body.StoreKey}, method {body.PaymentMethodId}, provider {body.ProviderId})";
                state.DrawerOpenings.Add(opened);
                Console.WriteLine($"[backend] {opened}");
                return Wire.Json(new CashDrawerOpenResponse { Result = "Success" });
            });

            // The pay-in-person page: the open web carts, each a link the app's web view turns into a checkout.
            app.MapGet("/ipc/{kind}", (HttpContext context, string kind) =>
            {
                var self = $"{context.Request.Scheme}://{context.Request.Host}/ipc/{kind}?store={WebUtility.UrlEncode(context.Query("store") ?? string.Empty)}";
                var html = new StringBuilder($"<html><head><title>{WebUtility.HtmlEncode(kind)}</title></head><body>");
                if (!state.Sessions.Values.Any(s => s.AppToken == context.Query("magicToken")))
                {
                    html.Append($"<a href=\"msbanywhere://tokenrefresh?redirectUrl={WebUtility.UrlEncode(self)}\">Sign in again</a>");
                }
                else
                {
                    foreach (var cart in state.Seed.Carts.Where(c => !c.Paid))
                    {
                        var priced = Price(state, null, cart.StoreItems, null, null);
                        var names = string.Join(", ", priced.Lines.Select(l => $"{l.Quantity} x {l.Product.Name}"));
                        html.Append($"<p><a href=\"msbanywhere://checkout?clientID={state.Seed.District.DistrictSID}&cartID={cart.CartId}&returnToSite={WebUtility.UrlEncode(self)}\">")
                            .Append(WebUtility.HtmlEncode($"Cart {cart.CartId}: {names} - {Wire.Money(priced.SubTotal + priced.Tax)}")).Append("</a></p>");
                    }
                }

                return Results.Content(html.Append("</body></html>").ToString(), "text/html");
            });
        }

        public class Priced
        {
            public List<Line> Lines { get; } = new();
            public decimal SubTotalBeforePromo => Lines.Sum(l => l.UnitPriceBeforePromo * l.Quantity);
            public decimal SubTotal => Lines.Sum(l => l.Amount);
            public decimal Tax => Lines.Sum(l => l.Tax);
            public MobilePromoCodeDetails Applied { get; set; }
            public MobilePromoCodeDetails Failed { get; set; }
        }

        /// <summary>
        /// Prices the funding against the server's own data: product prices come from the stock option (or, for a
        /// set-price product, from the cart within its limits), stock and eligibility are checked, invoice payments may
        /// not exceed what is due, meal deposits stay within the district's limits, a promo code lowers product unit
        /// prices, and sales tax is the store's rate on taxable products.
        /// </summary>
        public static Priced Price(State state, Dictionary<string, decimal> invoices, IEnumerable<MobileStoreItem> storeItems, Dictionary<string, decimal> meals, string promoCodeId)
        {
            var priced = new Priced();
            var items = storeItems?.ToList() ?? new List<MobileStoreItem>();
            foreach (var item in items)
            {
                var product = CatalogRoutes.Product(state, item.ProductKey);
                var option = product.StockOptions.FirstOrDefault(o => o.StockOptionID == item.StockOptionID)
                    ?? (string.IsNullOrEmpty(item.StockOptionID) ? product.StockOptions.FirstOrDefault() : null)
                    ?? throw new ApiError(400, $"The option chosen for {product.Name} no longer exists.");
                var student = string.IsNullOrEmpty(item.StudentKey) ? null : state.FindStudent(item.StudentKey) ?? throw new ApiError(400, "Student not found.");
                if (item.Quantity <= 0)
                {
                    throw new ApiError(400, $"The quantity of {product.Name} must be at least 1.");
                }

                var wanted = items.Where(i => i.ProductKey == item.ProductKey && (i.StockOptionID ?? string.Empty) == (item.StockOptionID ?? string.Empty)).Sum(i => i.Quantity);
                if (!option.QuantityUnlimited && option.QuantityAvailable < wanted)
                {
                    throw new ApiError(400, $"Only {option.QuantityAvailable} of {product.Name} {option.Name} are available.");
                }

                var price = option.Price;
                if (product.AllowSetPrice)
                {
                    price = item.UnitPrice;
                    if (price <= 0 || (product.MinSetPrice > 0 && price < product.MinSetPrice) || (product.MaxSetPrice > 0 && price > product.MaxSetPrice))
                    {
                        throw new ApiError(400, $"The price of {product.Name} must be between {Wire.Money(product.MinSetPrice)} and {Wire.Money(product.MaxSetPrice)}.");
                    }
                }

                if (student != null)
                {
                    CheckEligibility(state, product, student, items);
                }

                priced.Lines.Add(new Line
                {
                    Kind = "product",
                    Product = product,
                    StockOption = option,
                    Student = student,
                    StoreId = product.StoreId,
                    Quantity = item.Quantity,
                    UnitPrice = price,
                    UnitPriceBeforePromo = price,
                    FormFields = item.FormFields
                });
            }

            foreach (var (invoiceKey, amount) in invoices ?? new Dictionary<string, decimal>())
            {
                var invoice = state.Seed.Invoices.FirstOrDefault(i => i.InvoiceKey == invoiceKey) ?? throw new ApiError(400, $"Invoice {invoiceKey} not found.");
                var due = state.AmountDue(invoice);
                if (amount <= 0 || amount > due)
                {
                    throw new ApiError(400, $"The payment of {Wire.Money(amount)} for invoice {invoice.InvoiceID} must be more than 0 and at most the {Wire.Money(due)} due.");
                }

                if (amount < due && invoice.InvoiceItemDetails.Any(d => !d.AllowPartialPayments && d.InvoiceItemPrice > d.InvoiceItemTotalPayments))
                {
                    throw new ApiError(400, $"Invoice {invoice.InvoiceID} must be paid in full ({Wire.Money(due)}).");
                }

                priced.Lines.Add(new Line { Kind = "invoice", Invoice = invoice, Student = state.FindStudent(invoice.StudentKey), Quantity = 1, UnitPrice = amount, UnitPriceBeforePromo = amount });
            }

            var limits = state.Seed.District.MealPaymentModel;
            foreach (var (studentKey, amount) in meals ?? new Dictionary<string, decimal>())
            {
                var student = state.FindStudent(studentKey) ?? throw new ApiError(400, "Student not found.");
                if (!student.CanBeFunded)
                {
                    throw new ApiError(400, $"{student.FirstName} {student.LastName} has no meal account.");
                }

                if (limits != null && (amount < limits.MinAmount || amount > limits.MaxAmount))
                {
                    throw new ApiError(400, $"A meal payment must be between {Wire.Money(limits.MinAmount)} and {Wire.Money(limits.MaxAmount)}.");
                }

                priced.Lines.Add(new Line { Kind = "meal", Student = student, Quantity = 1, UnitPrice = amount, UnitPriceBeforePromo = amount });
            }

            ApplyPromoCode(state, priced, promoCodeId);

            foreach (var line in priced.Lines.Where(l => l.Kind == "product" && l.Product.Taxable))
            {
                line.Tax = Wire.Round(line.Amount * (state.FindStore(line.StoreId)?.SalesTax ?? state.Seed.District.SalesTax) / 100m);
            }

            return priced;
        }

        private static void CheckEligibility(State state, SeedProduct product, MobileStudent student, List<MobileStoreItem> items)
        {
            var others = items.Where(i => i.ProductKey != product.ProductKey).ToList();
            var errors = (CatalogRoutes.Eligibility(state, product, student, others).ErrorMessages ?? Array.Empty<string>()).Where(e => e != "purchaselimitreached").ToList();
            var quantity = CatalogRoutes.Bought(state, student.StudentKey).Where(l => l.Product == product).Sum(l => l.Quantity)
                + items.Where(i => i.ProductKey == product.ProductKey && i.StudentKey == student.StudentKey).Sum(i => i.Quantity);
            if (product.PurchaseLimit > 0 && quantity > product.PurchaseLimit)
            {
                errors.Add("purchaselimitreached");
            }

            if (errors.Count > 0)
            {
                throw new ApiError(400, $"{student.FirstName} {student.LastName} cannot buy {product.Name}: {string.Join(", ", errors)}.");
            }
        }

        /// <summary>
        /// A known code with uses left whose minimum the product lines reach takes its amount (or percentage) off each
        /// product unit, never below zero; anything else is reported as a failed code.
        /// </summary>
        private static void ApplyPromoCode(State state, Priced priced, string promoCodeId)
        {
            if (string.IsNullOrWhiteSpace(promoCodeId))
            {
                return;
            }

            var code = state.Seed.PromoCodes.FirstOrDefault(p => string.Equals(p.Id, promoCodeId.Trim(), StringComparison.OrdinalIgnoreCase)
                                                                 || string.Equals(p.Name, promoCodeId.Trim(), StringComparison.OrdinalIgnoreCase));
            var products = priced.Lines.Where(l => l.Kind == "product").ToList();
            string error = null;
            if (code == null)
            {
                error = "The [promoCode] is not a valid promotion code.";
            }
            else if (code.Quantity > 0 && state.PromoUses.GetValueOrDefault(code.Id) >= code.Quantity)
            {
                error = "The [promoCode] promotion code has been used up.";
            }
            else if (products.Count == 0)
            {
                error = "The [promoCode] promotion code applies to store items only.";
            }
            else if (products.Sum(l => l.Amount) < code.MinimumOrderTotal)
            {
                error = $"The [promoCode] promotion code needs an order of at least {Wire.Money(code.MinimumOrderTotal)}.";
            }

            if (error != null)
            {
                priced.Failed = new MobilePromoCodeDetails { Id = code?.Id ?? promoCodeId, Name = code?.Name, Error = error };
                return;
            }

            foreach (var line in products)
            {
                var off = code.AmountIsPercentage ? Wire.Round(line.UnitPrice * code.Amount / 100m) : code.Amount;
                line.UnitPrice = Math.Max(0, line.UnitPrice - off);
            }

            priced.Applied = code;
        }

        private static MobileCheckoutPreview Preview(State state, Priced priced)
        {
            var clientKey = state.Seed.District.DistrictSID;
            return new MobileCheckoutPreview
            {
                Result = "Success",
                SubTotal = Wire.Money(priced.SubTotal),
                SalesTax = Wire.Money(priced.Tax),
                ProgramFee = Wire.Money(0),
                PromoCodeAmount = Wire.Money(priced.SubTotalBeforePromo - priced.SubTotal),
                SubTotalBeforePromoCodes = Wire.Money(priced.SubTotalBeforePromo),
                AppliedPromoCodes = priced.Applied == null ? new List<MobilePromoCodeDetails>() : new List<MobilePromoCodeDetails> { priced.Applied },
                FailedPromoCodes = priced.Failed == null ? new List<MobilePromoCodeDetails>() : new List<MobilePromoCodeDetails> { priced.Failed },
                Orders = new List<MobileOrder>
                {
                    new MobileOrder
                    {
                        ClientKey = clientKey,
                        OrderSubTotal = priced.SubTotal + priced.Tax,
                        SalesTax = priced.Tax,
                        StoreItems = priced.Lines.Where(l => l.Kind == "product").Select(l => new MobileOrderStoreItem
                        {
                            ClientKey = clientKey,
                            StudentKey = l.Student?.StudentKey,
                            ImageLink = l.Product.ImageLink,
                            Name = l.Product.Name,
                            Amount = (double)l.Amount,
                            AmountBeforePromoCode = (double)(l.UnitPriceBeforePromo * l.Quantity),
                            FinalPayment = Wire.Money(l.Amount + l.Tax),
                            Quantity = l.Quantity,
                            AvailableQuantity = l.StockOption.QuantityUnlimited ? int.MaxValue : l.StockOption.QuantityAvailable,
                            ProductRef = l.Product.ProductKey,
                            ProductId = l.Product.ProductId,
                            UnitPrice = Wire.Money(l.UnitPrice),
                            UnitPriceBeforePromoCode = Wire.Money(l.UnitPriceBeforePromo),
                            StockOptionID = l.StockOption.StockOptionID,
                            WebFormValues = FormValues(l)
                        }).ToList(),
                        InvoiceItems = priced.Lines.Where(l => l.Kind == "invoice").Select(l => new MobileInvoiceItem
                        {
                            ClientKey = clientKey,
                            StudentKey = l.Invoice.StudentKey,
                            InvoiceKey = l.Invoice.InvoiceKey,
                            Name = l.Invoice.InvoiceID,
                            Total = Wire.Money(l.Amount)
                        }).ToList(),
                        MealPaymentItems = priced.Lines.Where(l => l.Kind == "meal").Select(l => new MobileMealPaymentItem
                        {
                            ClientKey = clientKey,
                            StudentKey = l.Student.StudentKey,
                            FundingAmount = Wire.Money(l.Amount)
                        }).ToList()
                    }
                }
            };
        }

        /// <summary>The product's web form fields with the values the cart gave them (keyed by field key or id).</summary>
        public static List<MobileWebFormValues> FormValues(Line line) =>
            line.FormFields == null || line.FormFields.Count == 0
                ? new List<MobileWebFormValues>()
                : line.Product.WebForms.OrderBy(f => f.Order).Select(f => new MobileWebFormValues
                {
                    Id = f.FormFieldId,
                    Label = f.Label,
                    DisplayResponse = f.DisplayResponse,
                    Value = line.FormFields.TryGetValue(f.FormFieldKey ?? string.Empty, out var byKey) ? byKey
                        : line.FormFields.TryGetValue(f.FormFieldId ?? string.Empty, out var byId) ? byId : string.Empty
                }).ToList();

        /// <summary>The payment types every part of the cart accepts: each product's store, and the district for invoices and meals.</summary>
        private static string[] Accepted(State state, Dictionary<string, decimal> invoices, IEnumerable<MobileStoreItem> storeItems, Dictionary<string, decimal> meals)
        {
            IEnumerable<string> accepted = null;
            foreach (var item in storeItems ?? Enumerable.Empty<MobileStoreItem>())
            {
                var types = state.FindStore(CatalogRoutes.Product(state, item.ProductKey).StoreId)?.PaymentTypes ?? new List<string>();
                accepted = accepted == null ? types : accepted.Intersect(types);
            }

            if (invoices?.Count > 0 || meals?.Count > 0)
            {
                accepted = accepted == null ? state.Seed.District.PaymentTypes : accepted.Intersect(state.Seed.District.PaymentTypes);
            }

            return (accepted ?? state.Seed.District.PaymentTypes).ToArray();
        }

        private static Cart OpenCart(State state, string cartId) =>
            state.Seed.Carts.FirstOrDefault(c => c.CartId == cartId && !c.Paid) ?? throw new ApiError(404, $"Cart {cartId} not found or already paid.");

        public static string NewAuthorizationCode() => RandomNumberGenerator.GetInt32(100000, 1000000).ToString();
    }
}
