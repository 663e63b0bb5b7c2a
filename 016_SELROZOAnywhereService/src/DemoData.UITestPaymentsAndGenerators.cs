/*
 * Builds in-memory demo data for the mobile payments service: three fixed UI-test payments,
 * randomly generated payments with their line items, products with stock options and groups, a
 * roster of shift users and one end-of-day sales summary. Every method draws on the class-wide
 * _random generator and on GenerateRandomString for identifiers and references. The setup methods
 * fill or replace the shared static collections Payments, ShiftUsers and EODSalesSummaries. The
 * generators return new objects for the caller to store, and GenerateProduct and
 * GenerateShirtStockOptions read the shared Schools and StockOptions collections, so those must be
 * filled before either is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Service
{
    public static partial class DemoData
    {
        #region Setup Demo Data
        /// <summary>
        /// Appends exactly three payments to the shared Payments list: a cash payment, a check
        /// payment and a card payment. Each has three items with quantity 1 and 5% per-item tax.
        /// All three payments are marked "Success" and refundable as a whole, while the third item
        /// of each is not refundable. Identifiers are still random, so only amounts, names and
        /// payment methods are the same on every run.
        /// </summary>
        private static void SetupPaymentsUITest()
        {
            // Items are priced by fixed index into this list, so products 1 to 9 get the prices at
            // indexes 0 to 8 in order.
            var validAmounts = new List<decimal>() { 12.25m, 5.43m, 3.25m, 4.86m, 7.00m, 6.50m, 8.50m, 9.25m, 10.00m, 20.00m, 30.00m };
            var validTxnTypes = new List<int>() { 1, 2, 3, 4, 5, 6, 7 };
            // Only index 6, "CreditCard", can make GetBatchDateAndBatchNumber return batch data.
            // The lowercase method codes never match the enum name in that comparison.
            var billingAccountType = new List<string>() { "cash", "visa", "check", "mastercard", "discover", "amex", "CreditCard" };
            var transactionResult = new List<string>() { "Success", "Refund" };

            #region First Payment of three items
            // This one list is reused for all three payments. It is cleared between them, and each
            // payment takes its own copy.
            var firstPaymentItems = new List<MobilePaymentItem>();
            firstPaymentItems.Add(new MobilePaymentItem()
            {
                ItemRef = GenerateRandomString(10),
                Name = "UI Test Product 1",
                Id = GenerateRandomString(5),
                StudentNumber = GenerateRandomString(8),
                StudentName = GenerateRandomString(10),
                UnitPrice = validAmounts[0],
                Quantity = 1,
                Price = validAmounts[0] * 1,
                UserTxnFee = _random.Next(1, 3),
                SalesTax = validAmounts[0] * 5 / 100,
                Reference = GenerateRandomString(15),
                CanBeRefunded = true,
                Properties = new List<MobilePaymentItemProperty>()
                {
                    new MobilePaymentItemProperty()
                    {
                        Name = "",
                        Value = "",
                        DisplayResponse = "",
                    }
                }
            });
            firstPaymentItems.Add(new MobilePaymentItem()
            {
                ItemRef = GenerateRandomString(10),
                Name = "UI Test Product 2",
                Id = GenerateRandomString(5),
                StudentNumber = GenerateRandomString(8),
                StudentName = GenerateRandomString(10),
                UnitPrice = validAmounts[1],
                Quantity = 1,
                Price = validAmounts[1] * 1,
                UserTxnFee = _random.Next(1, 3),
                SalesTax = validAmounts[1] * 5 / 100,
                Reference = GenerateRandomString(15),
                CanBeRefunded = true,
                Properties = new List<MobilePaymentItemProperty>()
                {
                    new MobilePaymentItemProperty()
                    {
                        Name = "",
                        Value = "",
                        DisplayResponse = "",
                    }
                }
            });
            // The third item of each payment is the one marked non-refundable, which gives the UI
            // a mix of refundable and non-refundable lines inside a refundable payment.
            firstPaymentItems.Add(new MobilePaymentItem()
            {
                ItemRef = GenerateRandomString(10),
                Name = "UI Test Product 3",
                Id = GenerateRandomString(5),
                StudentNumber = GenerateRandomString(8),
                StudentName = GenerateRandomString(10),
                UnitPrice = validAmounts[2],
                Quantity = 1,
                Price = validAmounts[2] * 1,
                UserTxnFee = _random.Next(1, 3),
                SalesTax = validAmounts[2] * 5 / 100,
                Reference = GenerateRandomString(15),
                CanBeRefunded = false,
                Properties = new List<MobilePaymentItemProperty>()
                {
                    new MobilePaymentItemProperty()
                    {
                        Name = "",
                        Value = "",
                        DisplayResponse = "",
                    }
                }
            });
            // Amount and SalesTax are totals over the items with quantity 1. Here that is 12.25 +
            // 5.43 + 3.25 = 20.93 and 0.6125 + 0.2715 + 0.1625 = 1.0465. "cash" never matches the
            // credit-card check, so BatchDate and BatchNumber are both null.
            Payments.Add(new MobilePayment()
            {
                PaymentId = GenerateRandomString(10).ToUpper(),
                ClientId = GenerateRandomString(7),
                OrderGroupId = GenerateRandomString(7).ToUpper(),
                OrderId = GenerateRandomString(10).ToUpper(),
                Date = DateTime.Now,
                TxnType = ((MobileTransactionType)_random.Next(7)).ToString(),
                PaymentGatewayName = billingAccountType[0],
                PaymentGatewayId = GenerateRandomString(10),
                BillingAcctDesc = "Cash",
                BillingAcctCode = billingAccountType[0],
                StoreId = GenerateRandomString(5),
                Amount = new List<MobilePaymentItem>(firstPaymentItems).Sum(x => x.Price * x.Quantity),
                SalesTax = new List<MobilePaymentItem>(firstPaymentItems).Sum(x => x.SalesTax * x.Quantity),
                UserTxnFee = _random.Next(1, 3),
                Confirmation = GenerateRandomString(5),
                BatchDate = GetBatchDateAndBatchNumber(billingAccountType[0]).BatchDate,
                BatchNumber = GetBatchDateAndBatchNumber(billingAccountType[0]).BatchNumber,
                CanBeRefunded = true,
                PaymentRefundReason = "Demo Mode",
                PaymentItems = new List<MobilePaymentItem>(firstPaymentItems),
                TransactionResult = transactionResult[0]
            });
            #endregion

            // This is safe only because PaymentItems above was given a new List built from the
            // items. Storing firstPaymentItems itself would let this Clear empty the payment that
            // was just added.
            firstPaymentItems.Clear();

            #region Second Payment, Three items, with check
            // Products 4 to 6 take prices 4.86, 7.00 and 6.50, so the check payment totals 18.36
            // with tax 0.243 + 0.35 + 0.325 = 0.918.
            firstPaymentItems.Add(new MobilePaymentItem()
            {
                ItemRef = GenerateRandomString(10),
                Name = "UI Test Product 4",
                Id = GenerateRandomString(5),
                StudentNumber = GenerateRandomString(8),
                StudentName = GenerateRandomString(10),
                UnitPrice = validAmounts[3],
                Quantity = 1,
                Price = validAmounts[3] * 1,
                UserTxnFee = _random.Next(1, 3),
                SalesTax = validAmounts[3] * 5 / 100,
                Reference = GenerateRandomString(15),
                CanBeRefunded = true,
                Properties = new List<MobilePaymentItemProperty>()
                {
                    new MobilePaymentItemProperty()
                    {
                        Name = "",
                        Value = "",
                        DisplayResponse = "",
                    }
                }
            });
            firstPaymentItems.Add(new MobilePaymentItem()
            {
                ItemRef = GenerateRandomString(10),
                Name = "UI Test Product 5",
                Id = GenerateRandomString(5),
                StudentNumber = GenerateRandomString(8),
                StudentName = GenerateRandomString(10),
                UnitPrice = validAmounts[4],
                Quantity = 1,
                Price = validAmounts[4] * 1,
                UserTxnFee = _random.Next(1, 3),
                SalesTax = validAmounts[4] * 5 / 100,
                Reference = GenerateRandomString(15),
                CanBeRefunded = true,
                Properties = new List<MobilePaymentItemProperty>()
                {
                    new MobilePaymentItemProperty()
                    {
                        Name = "",
                        Value = "",
                        DisplayResponse = "",
                    }
                }
            });
            firstPaymentItems.Add(new MobilePaymentItem()
            {
                ItemRef = GenerateRandomString(10),
                Name = "UI Test Product 6",
                Id = GenerateRandomString(5),
                StudentNumber = GenerateRandomString(8),
                StudentName = GenerateRandomString(10),
                UnitPrice = validAmounts[5],
                Quantity = 1,
                Price = validAmounts[5] * 1,
                UserTxnFee = _random.Next(1, 3),
                SalesTax = validAmounts[5] * 5 / 100,
                Reference = GenerateRandomString(15),
                CanBeRefunded = false,
                Properties = new List<MobilePaymentItemProperty>()
                {
                    new MobilePaymentItemProperty()
                    {
                        Name = "",
                        Value = "",
                        DisplayResponse = "",
                    }
                }
            });
            // Gateway and billing code are both "check", so this payment also gets no batch date
            // or number.
            Payments.Add(new MobilePayment()
            {
                PaymentId = GenerateRandomString(10).ToUpper(),
                ClientId = GenerateRandomString(7),
                OrderGroupId = GenerateRandomString(7).ToUpper(),
                OrderId = GenerateRandomString(10).ToUpper(),
                Date = DateTime.Now,
                TxnType = ((MobileTransactionType)_random.Next(7)).ToString(),
                PaymentGatewayName = billingAccountType[2],
                PaymentGatewayId = GenerateRandomString(10),
                BillingAcctDesc = "Check #1597536428",
                BillingAcctCode = billingAccountType[2],
                StoreId = GenerateRandomString(5),
                Amount = new List<MobilePaymentItem>(firstPaymentItems).Sum(x => x.Price * x.Quantity),
                SalesTax = new List<MobilePaymentItem>(firstPaymentItems).Sum(x => x.SalesTax * x.Quantity),
                UserTxnFee = _random.Next(1, 3),
                Confirmation = GenerateRandomString(5),
                BatchDate = GetBatchDateAndBatchNumber(billingAccountType[2]).BatchDate,
                BatchNumber = GetBatchDateAndBatchNumber(billingAccountType[2]).BatchNumber,
                CanBeRefunded = true,
                PaymentRefundReason = "Demo Mode",
                PaymentItems = new List<MobilePaymentItem>(firstPaymentItems),
                TransactionResult = transactionResult[0]
            });
            #endregion

            // The list is emptied again so the card payment starts with only its own three items.
            firstPaymentItems.Clear();

            #region Payment with Credit Card
            // Products 7 to 9 take prices 8.50, 9.25 and 10.00, so the card payment totals 27.75
            // with tax 0.425 + 0.4625 + 0.5 = 1.3875.
            firstPaymentItems.Add(new MobilePaymentItem()
            {
                ItemRef = GenerateRandomString(10),
                Name = "UI Test Product 7",
                Id = GenerateRandomString(5),
                StudentNumber = GenerateRandomString(8),
                StudentName = GenerateRandomString(10),
                UnitPrice = validAmounts[6],
                Quantity = 1,
                Price = validAmounts[6] * 1,
                UserTxnFee = _random.Next(1, 3),
                SalesTax = validAmounts[6] * 5 / 100,
                Reference = GenerateRandomString(15),
                CanBeRefunded = true,
                Properties = new List<MobilePaymentItemProperty>()
                {
                    new MobilePaymentItemProperty()
                    {
                        Name = "",
                        Value = "",
                        DisplayResponse = "",
                    }
                }
            });
            firstPaymentItems.Add(new MobilePaymentItem()
            {
                ItemRef = GenerateRandomString(10),
                Name = "UI Test Product 8",
                Id = GenerateRandomString(5),
                StudentNumber = GenerateRandomString(8),
                StudentName = GenerateRandomString(10),
                UnitPrice = validAmounts[7],
                Quantity = 1,
                Price = validAmounts[7] * 1,
                UserTxnFee = _random.Next(1, 3),
                SalesTax = validAmounts[7] * 5 / 100,
                Reference = GenerateRandomString(15),
                CanBeRefunded = true,
                Properties = new List<MobilePaymentItemProperty>()
                {
                    new MobilePaymentItemProperty()
                    {
                        Name = "",
                        Value = "",
                        DisplayResponse = "",
                    }
                }
            });
            firstPaymentItems.Add(new MobilePaymentItem()
            {
                ItemRef = GenerateRandomString(10),
                Name = "UI Test Product 9",
                Id = GenerateRandomString(5),
                StudentNumber = GenerateRandomString(8),
                StudentName = GenerateRandomString(10),
                UnitPrice = validAmounts[8],
                Quantity = 1,
                Price = validAmounts[8] * 1,
                UserTxnFee = _random.Next(1, 3),
                SalesTax = validAmounts[8] * 5 / 100,
                Reference = GenerateRandomString(15),
                CanBeRefunded = false,
                Properties = new List<MobilePaymentItemProperty>()
                {
                    new MobilePaymentItemProperty()
                    {
                        Name = "",
                        Value = "",
                        DisplayResponse = "",
                    }
                }
            });
            // The gateway and billing code use "visa", but batch data is looked up with
            // "CreditCard", so this is the only UI payment that can get a batch date and number.
            // Each lookup is a separate call with its own random draw.
            Payments.Add(new MobilePayment()
            {
                PaymentId = GenerateRandomString(10).ToUpper(),
                ClientId = GenerateRandomString(7),
                OrderGroupId = GenerateRandomString(7).ToUpper(),
                OrderId = GenerateRandomString(10).ToUpper(),
                Date = DateTime.Now,
                TxnType = ((MobileTransactionType)_random.Next(7)).ToString(),
                PaymentGatewayName = billingAccountType[1],
                PaymentGatewayId = GenerateRandomString(10),
                BillingAcctDesc = "Visa ending 4485",
                BillingAcctCode = billingAccountType[1],
                StoreId = GenerateRandomString(5),
                Amount = new List<MobilePaymentItem>(firstPaymentItems).Sum(x => x.Price * x.Quantity),
                SalesTax = new List<MobilePaymentItem>(firstPaymentItems).Sum(x => x.SalesTax * x.Quantity),
                UserTxnFee = _random.Next(1, 3),
                Confirmation = GenerateRandomString(5),
                BatchDate = GetBatchDateAndBatchNumber(billingAccountType[6]).BatchDate,
                BatchNumber = GetBatchDateAndBatchNumber(billingAccountType[6]).BatchNumber,
                CanBeRefunded = true,
                PaymentRefundReason = "Demo Mode",
                PaymentItems = new List<MobilePaymentItem>(firstPaymentItems),
                TransactionResult = transactionResult[0]
            });
            #endregion
        }

        /// <summary>
        /// Builds one random payment. It first makes its items, then fills the payment totals from
        /// them. The payment-level result is chosen before the items are made and passed to each
        /// item, so it limits which items can be refundable.
        /// </summary>
        private static MobilePayment GeneratePayment()
        {
            var validAmounts = new List<decimal>() { 12.25m, 5.43m, 3.25m, 4.86m, 7.00m, 6.50m, 8.50m, 9.25m, 10.00m };

            var amount = validAmounts[_random.Next(0, 9)];

            // Random.Next treats the upper bound as exclusive, so each payment gets 3 to 6 items.
            var numberOfItems = _random.Next(3, 7);
            var priceRef = _random.Next(10);

            var types = new List<string>() { "cash", "visa", "check", "mastercard", "discover", "amex" };
            // Only the first three codes can be picked: cash, visa or check. None of them equals
            // "CreditCard", so generated payments always have null batch data.
            var type1 = types[_random.Next(0, 3)];

            var transactionResult = new List<string>() { "Success", "Refund" };
            // Index 0 or 1 gives "Success" or "Refund" with equal chance. The whole payment is
            // refundable only when the result is "Success".
            var randomTransactionResult = transactionResult[_random.Next(0, 2)];

            var paymentItems = new List<MobilePaymentItem>();

            // Each call makes an independent item with its own random price, quantity and
            // refundability.
            for (var i = 0; i < numberOfItems; i++)
            {
                paymentItems.Add(GeneratePaymentItems(randomTransactionResult));
            }

            // TxnType casts a value from 0 to 6 to MobileTransactionType and stores its text. A
            // value with no matching enum member would appear as its number. Amount and SalesTax
            // multiply each item's stored Price and SalesTax by its Quantity.
            var payment = new MobilePayment()
            {
                PaymentId = GenerateRandomString(10).ToUpper(),
                ClientId = GenerateRandomString(7),
                OrderGroupId = GenerateRandomString(7).ToUpper(),
                OrderId = GenerateRandomString(10).ToUpper(),
                Date = DateTime.Now,
                TxnType = ((MobileTransactionType)_random.Next(7)).ToString(),
                PaymentGatewayName = type1,
                PaymentGatewayId = GenerateRandomString(10),
                BillingAcctDesc = GenerateRandomString(15),
                BillingAcctCode = type1,
                StoreId = GenerateRandomString(5),
                Amount = paymentItems.Sum(x => x.Price * x.Quantity),
                SalesTax = paymentItems.Sum(x => x.SalesTax * x.Quantity),
                UserTxnFee = _random.Next(1, 3),
                Confirmation = GenerateRandomString(5),
                BatchDate = GetBatchDateAndBatchNumber(type1).BatchDate,
                BatchNumber = GetBatchDateAndBatchNumber(type1).BatchNumber,
                CanBeRefunded = randomTransactionResult == transactionResult[0],
                PaymentRefundReason = "Demo Mode",
                PaymentItems = paymentItems,
                TransactionResult = randomTransactionResult
            };

            return payment;
        }

        /// <summary>
        /// Returns one random line item. Despite the plural name, it is a single MobilePaymentItem.
        /// </summary>
        private static MobilePaymentItem GeneratePaymentItems(string randomTransactionResult)
        {
            var validAmounts = new List<decimal>() { 12.25m, 5.43m, 3.25m, 4.86m, 7.00m, 6.50m, 8.50m, 9.25m, 10.00m };

            // Indexes across the whole list, so any of the nine prices can be picked.
            var amount = validAmounts[_random.Next(0, validAmounts.Count)];

            // Quantity ranges from 0 to 6, so an item with quantity 0 and Price 0 can occur.
            var quantity = _random.Next(7);

            var transactionResult = new List<string>() { "Success", "Refund" };

            // A "Success" payment rerolls the result for each item, so roughly half its items come
            // out refundable. A "Refund" payment keeps "Refund", so none of its items are
            // refundable.
            if (randomTransactionResult == "Success")
                randomTransactionResult = transactionResult[_random.Next(0, 2)];

            // Price is the unit amount times quantity, but SalesTax is 5% of one unit only. For
            // example, 12.25 gives a SalesTax of 0.6125 whatever the quantity.
            var paymentItems = new MobilePaymentItem()
            {
                ItemRef = GenerateRandomString(10),
                Name = GenerateRandomString(8),
                Id = GenerateRandomString(5),
                StudentNumber = GenerateRandomString(8),
                StudentName = GenerateRandomString(10),
                UnitPrice = amount,
                Quantity = quantity,
                Price = amount * quantity,
                UserTxnFee = _random.Next(1, 3),
                SalesTax = amount * 5 / 100,
                Reference = GenerateRandomString(15),
                CanBeRefunded = randomTransactionResult == transactionResult[0],
                Properties = new List<MobilePaymentItemProperty>()
                {
                    new MobilePaymentItemProperty
                    {
                        Name = "",
                        Value = "",
                        DisplayResponse = "",
                    }
                }
            };

            return paymentItems;
        }

        /// <summary>
        /// Returns a date and batch number only for a payment type that exactly equals the
        /// CreditCard enum name. Any other type, lowercase card names included, gets a pair of
        /// nulls.
        /// </summary>
        private static (DateTime? BatchDate, string BatchNumber) GetBatchDateAndBatchNumber(string paymentType)
        {
            if (paymentType == MobileGatewayType.CreditCard.ToString())
            {
                // Next(10) yields 0 to 9, and five of those ten values are even, so a credit-card
                // payment gets batch data about half the time.
                if (_random.Next(10) % 2 == 0)
                {
                    return (DateTime.Now, GenerateRandomString(10));
                }
                else
                {
                    return (null, null);
                }
            }
            else
            {
                return (null, null);
            }
        }

        /// <summary>
        /// Returns a prefix of the list, not a random selection. It keeps the first n + 1 elements,
        /// where n is drawn from 2 up to Count - 2.
        /// </summary>
        private static List<T> GetRandomList<T>(List<T> list)
        {
            // The list needs at least three elements. With exactly three, Next(2, 2) returns 2 and
            // all three are taken. With fewer, the lower bound exceeds the upper bound and
            // Random.Next throws.
            var random = _random.Next(2, list.Count - 1);

            var randomList = new List<T>();

            // The bound is inclusive, so the result holds 3 to Count - 1 items. The eight grades
            // give 3 to 7 items, and the six homerooms give 3 to 5.
            for (var i = 0; i <= random; i++)
                randomList.Add(list[i]);

            return randomList;
        }

        /// <summary>
        /// Each position independently picks one of the 36 characters in chars. A length of 0
        /// yields an empty string.
        /// </summary>
        private static string GenerateRandomString(int length)
        {
            // The result contains only uppercase letters and digits, so the ToUpper calls on
            // generated IDs leave them unchanged.
            const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            return new string(Enumerable.Repeat(chars, length)
                .Select(s => s[_random.Next(s.Length)]).ToArray());
        }

        /// <summary>
        /// Builds an active, taxable product available to all schools, with a fixed price and
        /// adjustable quantity. The given productId is used as both key and ID, and the name is
        /// also used as the short description.
        /// </summary>
        private static MobileProduct GenerateProduct(string storeId, string productId, string productName, string description, double price, bool isFeatured, string studentOption,
                                                                        List<MobileStockOption> stockOptions, List<MobileWebForm> webForms, string imageSource)
        {
            // The school, grade and homeroom lists come from GetRandomList, so each is a leading
            // slice of its source. Schools must already hold at least three entries.
            var product = new MobileProduct()
            {
                ProductKey = productId,
                ProductId = productId,
                StoreId = storeId,
                Name = productName,
                ShortDesc = productName,
                Desc = description,
                Status = "active",
                PromptStudentName = studentOption,
                StandardPrice = price,
                AllowSetPrice = false,
                AllowSetQuantity = true,
                AllSchools = true,
                AttachedSchoolKeys = GetRandomList(Schools).Select(x => x.SchoolID).ToList(),
                AttachedGrades = GetRandomList(new List<string>() { "01", "02", "03", "04", "05", "06", "07", "08" }),
                AttachedHomerooms = GetRandomList(new List<string>() { "Home 1", "Home 2", "Home 3", "Home 4", "Home 5", "Home 6" }),
                Featured = isFeatured,
                Taxable = true,
                StockOptions = stockOptions,
                WebForms = webForms,
                ImageLink = imageSource
            };

            return product;
        }

        /// <summary>
        /// Makes the one standard stock option for a product without variants. It has unlimited
        /// quantity, the given price and random five-character ID and barcode.
        /// </summary>
        private static MobileStockOption GenerateSingleStockOption(decimal price)
        {
            var stockOption = new MobileStockOption()
            {
                StockOptionID = GenerateRandomString(5),
                IsStandardOption = true,
                Name = string.Empty,
                QuantityUnlimited = true,
                Price = price,
                Barcode = GenerateRandomString(5)
            };

            return stockOption;
        }

        /// <summary>
        /// Turns the shared StockOptions entries with the three size titles into non-standard
        /// options that all carry the same price. If none match, the result is an empty list.
        /// </summary>
        private static List<MobileStockOption> GenerateShirtStockOptions(decimal price)
        {
            // The title match is exact and case-sensitive, so options with any other title are
            // left out.
            var variableStockOptions = StockOptions.Where(x => x.Title == "SmallMediumLarge" || x.Title == "X-Large" || x.Title == "XX-Large");

            // Each result keeps the source option's ID as both its own ID and its historical key,
            // along with the source name and quantity setting. Each gets a new random barcode.
            var stockOptions = variableStockOptions.Select(x => new MobileStockOption()
            {
                IsStandardOption = false,
                HistoricalStockOptionKey = x.StockOptionID,
                StockOptionID = x.StockOptionID,
                Name = x.Name,
                Price = price,
                Barcode = GenerateRandomString(5),
                QuantityUnlimited = x.QuantityUnlimited
            }).ToList();

            return stockOptions;
        }

        /// <summary>
        /// Makes a product group whose ID is the name with every space removed, so "School
        /// Supplies" becomes "SchoolSupplies". Tabs and other whitespace are kept.
        /// </summary>
        private static MobileProductGroup GenerateProductGroups(string groupName)
        {
            var productGroup = new MobileProductGroup()
            {
                ProductGroupId = groupName.Replace(" ", string.Empty),
                ProductGroupName = groupName
            };

            return productGroup;
        }

        /// <summary>
        /// Replaces ShiftUsers with a fixed list of six users. It does not append, so calling it
        /// again leaves the same six entries.
        /// </summary>
        private static void SetupShiftUsers()
        {
            ShiftUsers = new List<MobileShiftUser>()
            {
                new MobileShiftUser()
                {
                    // Name is the display Value with its space removed, keeping the same
                    // capitalisation.
                    Name = "SamHarper",
                    Value = "Sam Harper",
                },
                new MobileShiftUser()
                {
                     Name = "LeeParker",
                     Value = "Lee Parker",
                },
                new MobileShiftUser()
                {
                     Name = "SteveJobs",
                     Value = "Steve Jobs",
                },
                new MobileShiftUser()
                {
                    Name = "DanaBrooks",
                    Value = "Dana Brooks",
                },
                new MobileShiftUser()
                {
                     Name = "RobinFoster",
                     Value = "Robin Foster",
                },
                new MobileShiftUser()
                {
                    Name = "TaylorReed",
                    Value = "Taylor Reed",
                }
            };
        }

        /// <summary>
        /// Replaces EODSalesSummaries with one summary whose totals agree with each other. Sales
        /// and payments both total 110, and each detail list sums to its own payment total.
        /// </summary>
        private static void SetUpEODSalesSummaries()
        {
            // Taxable 60 plus non-taxable 50 gives a total of 110. That total is used as the
            // amount with tax included.
            var taxableAmount = 60.0M;
            var nonTaxableAmount = 50.0M;
            var totalSalesAmount = taxableAmount + nonTaxableAmount;
            var cashAmount = 50.0M;
            var checkAmount = 30.0M;
            var creditCardAmount = 30.0M;

            // Tax is 10% of taxable sales here, 60 × 10 / 100 = 6. This is unlike the 5% per-item
            // rate used for generated payments.
            EODSalesSummaries = new List<MobileEODSalesSummary>()
            {
                new MobileEODSalesSummary()
                {
                    // TotalSalesBeforeTax takes the tax off the total, 110 − 6 = 104.
                    // TotalPayments adds cash 50, check 30 and card 30 to give 110, the same as
                    // TotalSalesWithTax.
                    TaxableSales = taxableAmount,
                    NonTaxableSales = nonTaxableAmount,
                    SalesTax = (taxableAmount * 10) / 100,
                    TotalSalesBeforeTax = totalSalesAmount - ((taxableAmount * 10 ) / 100),
                    TotalSalesWithTax = totalSalesAmount,
                    Cash = cashAmount,
                    Check = checkAmount,
                    CreditCard = creditCardAmount,
                    TotalPayments = cashAmount + checkAmount + creditCardAmount,
                    CreditCardDetails = new List<MobileCreditCardDetails>()
                    {
                        new MobileCreditCardDetails()
                        {
                            // The card amounts 12 + 8 + 10 add up to 30, matching the CreditCard
                            // total above.
                            Amount = 12,
                            CardNumber = "**** **** **** 4567"
                        },
                        new MobileCreditCardDetails()
                        {
                            Amount = 8,
                            CardNumber = "**** **** **** 5987"
                        },
                        new MobileCreditCardDetails()
                        {
                            Amount = 10,
                            CardNumber = "**** **** **** 1111"
                        }
                    },
                    MobileCheckDetail = new List<MobileCheckDetail>()
                    {
                        new MobileCheckDetail()
                        {
                            // The check amounts 18 + 5 + 7 add up to 30, matching the Check total
                            // above.
                            CheckAmount = 18,
                            CheckNumber = "544565565"
                        },
                        new MobileCheckDetail()
                        {
                            CheckAmount = 5,
                            CheckNumber = "4587848959"
                        },
                        new MobileCheckDetail()
                        {
                            CheckAmount = 7,
                            CheckNumber = "4158887899"
                        }
                    }
                }
            };
        }

        #endregion
    }
}
