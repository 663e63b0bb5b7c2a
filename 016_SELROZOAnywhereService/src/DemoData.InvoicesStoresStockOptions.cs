/*
 * Fills three shared demo collections of the DemoData partial class with fixed sample records: ten
 * multi-line invoices, six stores and seventeen stock options. SetupInvoices and SetupStores
 * append through Add, so each call adds another batch on top of what the collections already hold.
 * SetupStockOptions assigns a brand-new list, so it replaces the previous one. Keys come from
 * Guid.NewGuid or GenerateRandomString, and schedule dates are computed from DateTime.Today, so
 * keys and dates change on every run while names, prices and statuses stay the same.
 */
using System;
using System.Collections.Generic;

using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Service
{
    public static partial class DemoData
    {
        /// <summary>
        /// Builds ten invoices in a fixed order and appends each one to Invoices, with no clearing
        /// or duplicate check first. Calling it twice yields twenty entries that reuse the same
        /// InvoiceIDs but carry different keys. The invoices differ in which fields they set. Some
        /// carry a ClientKey or a schedule, some set NextPaymentDate to null or to two days out,
        /// and the rest keep whatever defaults the model types give them.
        /// </summary>
        public static void SetupInvoices() {

            #region Invoice - Tuition

            // This first invoice has one item, a ClientKey shared only with the next invoice,
            // NextPaymentAmount 0 and no next payment date, yet it still carries a five-date
            // schedule. The schedule dates are strings formatted "MMM dd, yyyy" in the current
            // culture, at 2, 16, 30, 44 and 58 days from today. That makes each date 14 days after
            // the one before, and the same five offsets repeat in every scheduled invoice below.
            // ScheduleKey is five characters from GenerateRandomString and is not checked against
            // other schedules.
            Invoices.Add(
                new MobileMultiLineInvoice()
                {
                    ClientKey = "dkafiej5nhcikx873jk",
                    InvoiceKey = Guid.NewGuid().ToString(),
                    InvoiceID = "Tuition",
                    NextPaymentAmount = 0,
                    NextPaymentDate = null,
                    InvoiceSchedule = new MobileInvoiceSchedule()
                    {
                        ScheduleKey = GenerateRandomString(5),
                        IsCustomSchedule = false,
                        ScheduleDateList = new List<string>()
                            {
                                DateTime.Today.AddDays(2).ToString("MMM dd, yyyy"),
                                DateTime.Today.AddDays(16).ToString("MMM dd, yyyy"),
                                DateTime.Today.AddDays(30).ToString("MMM dd, yyyy"),
                                DateTime.Today.AddDays(44).ToString("MMM dd, yyyy"),
                                DateTime.Today.AddDays(58).ToString("MMM dd, yyyy")
                            }
                    },
                    InvoiceItemDetails = new List<MobileInvoice>()
                    {
                        new MobileInvoice()
                        {
                            // InvoiceFeeDesc joins the current year number and the text by string
                            // concatenation, so the year digits run straight into the word. This
                            // item and the one in the next invoice set only price, partial-payment
                            // flag and total payments. Status, payment count and processing amount
                            // keep their defaults. The m suffix makes these amounts decimals, so
                            // they stay exact in base ten.
                            InvoiceItemKey = Guid.NewGuid().ToString(),
                            InvoiceFeeName = "Tuition",
                            InvoiceFeeDesc = DateTime.Now.Year + "Tuition",
                            StudentName = "Joe Smith",
                            InvoiceItemPrice = 1000m,
                            AllowPartialPayments = true,
                            InvoiceItemTotalPayments = 0
                        }
                    }
                });

            #endregion Invoice - Tuition

            #region Invoice - Textbook

            // Uses the same client key and the same 14-day schedule as the tuition invoice, but
            // its InvoiceID is "Supplies" and NextPaymentDate is two days from today, matching the
            // first entry in ScheduleDateList. NextPaymentDate is a date value while the schedule
            // holds preformatted strings, so nothing links them. Changing one offset does not move
            // the other.
            Invoices.Add(
                new MobileMultiLineInvoice()
                {
                    ClientKey = "dkafiej5nhcikx873jk",
                    InvoiceKey = Guid.NewGuid().ToString(),
                    InvoiceID = "Supplies",
                    NextPaymentAmount = 0,
                    NextPaymentDate = DateTime.Today.AddDays(2),
                    InvoiceSchedule = new MobileInvoiceSchedule()
                    {
                        ScheduleKey = GenerateRandomString(5),
                        IsCustomSchedule = false,
                        ScheduleDateList = new List<string>()
                            {
                                DateTime.Today.AddDays(2).ToString("MMM dd, yyyy"),
                                DateTime.Today.AddDays(16).ToString("MMM dd, yyyy"),
                                DateTime.Today.AddDays(30).ToString("MMM dd, yyyy"),
                                DateTime.Today.AddDays(44).ToString("MMM dd, yyyy"),
                                DateTime.Today.AddDays(58).ToString("MMM dd, yyyy")
                            }
                    },
                    InvoiceItemDetails = new List<MobileInvoice>()
                    {
                        new MobileInvoice()
                        {
                            // A single textbook line of 1000 with partial payments allowed and
                            // nothing paid, so the full 1000 stays open. Each of the first two
                            // invoices totals 1000.
                            InvoiceItemKey = Guid.NewGuid().ToString(),
                            InvoiceFeeName = "Textbook",
                            InvoiceFeeDesc = "Math 101 TextBook",
                            StudentName = "Joe Smith",
                            InvoiceItemPrice = 1000m,
                            AllowPartialPayments = true,
                            InvoiceItemTotalPayments = 0
                        }
                    }
                });

            #endregion Invoice - Textbook

            #region Invoice - Field Trip

            // From here on the invoices set no ClientKey, so that property keeps the model's
            // default. This invoice has two items and a next payment two days out, which matches
            // its first scheduled date.
            Invoices.Add(
                new MobileMultiLineInvoice()
                {
                    InvoiceID = "Bio 101 Field Trip",
                    InvoiceKey = Guid.NewGuid().ToString(),
                    NextPaymentDate = DateTime.Today.AddDays(2),
                    InvoiceSchedule = new MobileInvoiceSchedule()
                    {
                        ScheduleKey = GenerateRandomString(5),
                        IsCustomSchedule = false,
                        ScheduleDateList = new List<string>()
                            {
                                DateTime.Today.AddDays(2).ToString("MMM dd, yyyy"),
                                DateTime.Today.AddDays(16).ToString("MMM dd, yyyy"),
                                DateTime.Today.AddDays(30).ToString("MMM dd, yyyy"),
                                DateTime.Today.AddDays(44).ToString("MMM dd, yyyy"),
                                DateTime.Today.AddDays(58).ToString("MMM dd, yyyy")
                            }
                    },
                    InvoiceItemDetails = new List<MobileInvoice>()
                    {
                        new MobileInvoice()
                        {
                            // From this point on, items fill the full set of item fields. The
                            // deposit of 100 plus the meal line of 10 below gives an invoice total
                            // of 110. Both payment totals and counts are 0, so all 110 is
                            // outstanding. Both lines start as PENDING with an empty payment
                            // method key and an empty status message, and EmailNotificationSent is
                            // already true.
                            InvoiceItemKey = Guid.NewGuid().ToString(),
                            StudentName = "Joe Smith",
                            InvoiceItemPrice = 100m,
                            InvoiceItemTotalPayments = 0,             //update with total payments
                            InvoiceItemPaymentCount = 0,              //update with payment count
                            ProcessingPaymentAmount = 0,
                            InvoiceFeeName = "Field Trip",
                            InvoiceFeeDesc = "Field Trip Deposit Fee",
                            AllowPartialPayments = true,
                            PaymentMethodKey = "",
                            Status = "PENDING",
                            StatusMessage = "",
                            EmailNotificationSent = true
                        },
                        new MobileInvoice()
                        {
                            InvoiceItemKey = Guid.NewGuid().ToString(),
                            StudentName = "Joe Smith",
                            InvoiceItemPrice = 10m,
                            InvoiceItemTotalPayments = 0,             //update with total payments
                            InvoiceItemPaymentCount = 0,              //update with payment count
                            ProcessingPaymentAmount = 0,
                            InvoiceFeeName = "Meal Fee",
                            InvoiceFeeDesc = "Student Field Trip Meal",
                            AllowPartialPayments = true,
                            PaymentMethodKey = "",
                            Status = "PENDING",
                            StatusMessage = "",
                            EmailNotificationSent = true
                        },
                    }
                });

            #endregion Invoice - Field Trip

            #region Invoice - Tuition

            // Has the same shape as the first tuition invoice, but with its own InvoiceID, no
            // ClientKey, and an explicit null NextPaymentDate next to a populated schedule.
            Invoices.Add(
                new MobileMultiLineInvoice()
                {
                    InvoiceID = "Tuition1",
                    InvoiceKey = Guid.NewGuid().ToString(),
                    NextPaymentDate = null,
                    InvoiceSchedule = new MobileInvoiceSchedule()
                    {
                        ScheduleKey = GenerateRandomString(5),
                        IsCustomSchedule = false,
                        ScheduleDateList = new List<string>()
                            {
                                DateTime.Today.AddDays(2).ToString("MMM dd, yyyy"),
                                DateTime.Today.AddDays(16).ToString("MMM dd, yyyy"),
                                DateTime.Today.AddDays(30).ToString("MMM dd, yyyy"),
                                DateTime.Today.AddDays(44).ToString("MMM dd, yyyy"),
                                DateTime.Today.AddDays(58).ToString("MMM dd, yyyy")
                            }
                    },
                    InvoiceItemDetails = new List<MobileInvoice>()
                    {
                        new MobileInvoice()
                        {
                            // A single line of 1500 that is unpaid and PENDING, so the whole 1500
                            // is the open balance.
                            InvoiceItemKey = Guid.NewGuid().ToString(),
                            StudentName = "Joe Smith",
                            InvoiceItemPrice = 1500m,
                            InvoiceItemTotalPayments = 0,             //update with total payments
                            InvoiceItemPaymentCount = 0,              //update with payment count
                            ProcessingPaymentAmount = 0,
                            InvoiceFeeName = "Tuition Fee",
                            InvoiceFeeDesc = "Student Tuition",
                            AllowPartialPayments = true,
                            PaymentMethodKey = "",
                            Status = "PENDING",
                            StatusMessage = "",
                            EmailNotificationSent = true
                        },
                    }
                });



            #endregion Invoice - Tuition

            #region Invoice - School Supplies

            // This invoice sets neither a schedule nor a NextPaymentDate, so both are left unset.
            // Three invoices in this method use the InvoiceID "School Supplies", and only
            // InvoiceKey tells them apart.
            Invoices.Add(
                new MobileMultiLineInvoice()
                {
                    InvoiceID = "School Supplies",
                    InvoiceKey = Guid.NewGuid().ToString(),
                    InvoiceItemDetails = new List<MobileInvoice>()
                    {
                        new MobileInvoice()
                        {
                            // Two textbook lines of 150 and 175 for one student. They share the
                            // fee name and differ only in description and price, together
                            // totalling 325 with nothing paid.
                            InvoiceItemKey = Guid.NewGuid().ToString(),
                            StudentName = "Mary Cruz",
                            InvoiceItemPrice = 150m,
                            InvoiceItemTotalPayments = 0,             //update with total payments
                            InvoiceItemPaymentCount = 0,              //update with payment count
                            ProcessingPaymentAmount = 0,
                            InvoiceFeeName = "Text Book",
                            InvoiceFeeDesc = "Math 101 Text Book",
                            AllowPartialPayments = true,
                            PaymentMethodKey = "",
                            Status = "PENDING",
                            StatusMessage = "",
                            EmailNotificationSent = true
                        },
                        new MobileInvoice()
                        {
                            InvoiceItemKey = Guid.NewGuid().ToString(),
                            StudentName = "Mary Cruz",
                            InvoiceItemPrice = 175m,
                            InvoiceItemTotalPayments = 0,             //update with total payments
                            InvoiceItemPaymentCount = 0,              //update with payment count
                            ProcessingPaymentAmount = 0,
                            InvoiceFeeName = "Text Book",
                            InvoiceFeeDesc = "English 101 Text Book",
                            AllowPartialPayments = true,
                            PaymentMethodKey = "",
                            Status = "PENDING",
                            StatusMessage = "",
                            EmailNotificationSent = true
                        },
                    }

                });

            #endregion Invoice - School Supplies

            #region Invoice - School Supplies

            // The second "School Supplies" invoice, again with no schedule and no next payment
            // date. It belongs to a different student and has a single line.
            Invoices.Add(
                new MobileMultiLineInvoice()
                {
                    InvoiceID = "School Supplies",
                    InvoiceKey = Guid.NewGuid().ToString(),
                    InvoiceItemDetails = new List<MobileInvoice>()
                    {
                        new MobileInvoice()
                        {
                            // One unpaid PENDING line of 150. Its fee name matches the earlier
                            // textbook lines, and only the course in the description differs.
                            InvoiceItemKey = Guid.NewGuid().ToString(),
                            StudentName ="Mark Smith",
                            InvoiceItemPrice = 150m,
                            InvoiceItemTotalPayments = 0,             //update with total payments
                            InvoiceItemPaymentCount = 0,              //update with payment count
                            ProcessingPaymentAmount = 0,
                            InvoiceFeeName = "Text Book",
                            InvoiceFeeDesc = "Chem 201 Text Book",
                            AllowPartialPayments = true,
                            PaymentMethodKey = "",
                            Status = "PENDING",
                            StatusMessage = "",
                            EmailNotificationSent = true
                        }
                    }

                });

            #endregion Invoice - School Supplies

            #region Invoice - Library fee

            // A library fee invoice with a schedule and a NextPaymentDate two days out, the same
            // offset as the first scheduled date.
            Invoices.Add(
                new MobileMultiLineInvoice()
                {
                    InvoiceID = "Library fee",
                    InvoiceKey = Guid.NewGuid().ToString(),
                    NextPaymentDate = DateTime.Today.AddDays(2),
                    InvoiceSchedule = new MobileInvoiceSchedule()
                    {
                        ScheduleKey = GenerateRandomString(5),
                        IsCustomSchedule = false,
                        ScheduleDateList = new List<string>()
                            {
                                DateTime.Today.AddDays(2).ToString("MMM dd, yyyy"),
                                DateTime.Today.AddDays(16).ToString("MMM dd, yyyy"),
                                DateTime.Today.AddDays(30).ToString("MMM dd, yyyy"),
                                DateTime.Today.AddDays(44).ToString("MMM dd, yyyy"),
                                DateTime.Today.AddDays(58).ToString("MMM dd, yyyy")
                            }
                    },
                    InvoiceItemDetails = new List<MobileInvoice>()
                    {
                        new MobileInvoice()
                        {
                            // Two late-fee lines of 5 and 1.50 give a total of 6.50. Because 1.50m
                            // is a decimal literal, the sum is exactly 6.50 with no binary
                            // rounding.
                            InvoiceItemKey = Guid.NewGuid().ToString(),
                            StudentName ="Gerald Stone",
                            InvoiceItemPrice = 5m,
                            InvoiceItemTotalPayments = 0,             //update with total payments
                            InvoiceItemPaymentCount = 0,              //update with payment count
                            ProcessingPaymentAmount = 0,
                            InvoiceFeeName = "Late Fee",
                            InvoiceFeeDesc = "Library Late Fee 1",
                            AllowPartialPayments = true,
                            PaymentMethodKey = "",
                            Status = "PENDING",
                            StatusMessage = "",
                            EmailNotificationSent = true
                        },
                        new MobileInvoice()
                        {
                            InvoiceItemKey = Guid.NewGuid().ToString(),
                            StudentName = "Gerald Stone",
                            InvoiceItemPrice = 1.50m,
                            InvoiceItemTotalPayments = 0,             //update with total payments
                            InvoiceItemPaymentCount = 0,              //update with payment count
                            ProcessingPaymentAmount = 0,
                            InvoiceFeeName = "Late Fee",
                            InvoiceFeeDesc = "Library Late Fee 2",
                            AllowPartialPayments = true,
                            PaymentMethodKey = "",
                            Status = "PENDING",
                            StatusMessage = "",
                            EmailNotificationSent = true
                        }
                    }

                });

            #endregion Invoice - Library Fee

            #region Invoice - School Supplies

            // The third "School Supplies" invoice, this time with a schedule but an explicit null
            // NextPaymentDate. That is the same pairing the "Tuition1" invoice uses.
            Invoices.Add(
                new MobileMultiLineInvoice()
                {
                    InvoiceID = "School Supplies",
                    InvoiceKey = Guid.NewGuid().ToString(),
                    NextPaymentDate = null,
                    InvoiceSchedule = new MobileInvoiceSchedule()
                    {
                        ScheduleKey = GenerateRandomString(5),
                        IsCustomSchedule = false,
                        ScheduleDateList = new List<string>()
                            {
                                DateTime.Today.AddDays(2).ToString("MMM dd, yyyy"),
                                DateTime.Today.AddDays(16).ToString("MMM dd, yyyy"),
                                DateTime.Today.AddDays(30).ToString("MMM dd, yyyy"),
                                DateTime.Today.AddDays(44).ToString("MMM dd, yyyy"),
                                DateTime.Today.AddDays(58).ToString("MMM dd, yyyy")
                            }
                    },

                    InvoiceItemDetails = new List<MobileInvoice>()
                    {
                        new MobileInvoice()
                        {
                            // Two lab-kit lines of 50 and 55, totalling 105, both PENDING and
                            // unpaid. Their descriptions differ only by course.
                            InvoiceItemKey = Guid.NewGuid().ToString(),
                            StudentName = "Mandy Yost",
                            InvoiceItemPrice = 50m,
                            InvoiceItemTotalPayments = 0,             //update with total payments
                            InvoiceItemPaymentCount = 0,              //update with payment count
                            ProcessingPaymentAmount = 0,
                            InvoiceFeeName = "Lab Supplies",
                            InvoiceFeeDesc = "chem 201 lab kit",
                            AllowPartialPayments = true,
                            PaymentMethodKey = "",
                            Status = "PENDING",
                            StatusMessage = "",
                            EmailNotificationSent = true
                        },
                        new MobileInvoice()
                        {
                            InvoiceItemKey = Guid.NewGuid().ToString(),
                            StudentName = "Mandy Yost",
                            InvoiceItemPrice = 55m,
                            InvoiceItemTotalPayments = 0,             //update with total payments
                            InvoiceItemPaymentCount = 0,              //update with payment count
                            ProcessingPaymentAmount = 0,
                            InvoiceFeeName = "Lab Supplies",
                            InvoiceFeeDesc = "Phys 201 lab kit",
                            AllowPartialPayments = true,
                            PaymentMethodKey = "",
                            Status = "PENDING",
                            StatusMessage = "",
                            EmailNotificationSent = true
                        }
                    }

                });

            #endregion Invoice - School Supplies

            #region Invoice - Text Book Rental

            // Has a NextPaymentDate two days out but no InvoiceSchedule, so there is no date list
            // to match it against. It mixes one open line with one fully paid line.
            Invoices.Add(
                new MobileMultiLineInvoice()
                {
                    InvoiceID = "Text Book Rental",
                    InvoiceKey = Guid.NewGuid().ToString(),
                    NextPaymentDate = DateTime.Today.AddDays(2),
                    InvoiceItemDetails = new List<MobileInvoice>()
                    {
                        new MobileInvoice()
                        {
                            // An open rental line of 45. The second line below is the only item in
                            // this method with a payment recorded and the only one marked CLOSED.
                            // Its price is 5, total payments 5, payment count 1 and processing
                            // amount 5, so its remaining balance is 5 - 5 = 0. That leaves the
                            // invoice at 50 billed, 5 paid and 45 outstanding.
                            InvoiceItemKey = Guid.NewGuid().ToString(),
                            StudentName = "Gerald Stone",
                            InvoiceItemPrice = 45m,
                            InvoiceItemTotalPayments = 0,             //update with total payments
                            InvoiceItemPaymentCount = 0,              //update with payment count
                            ProcessingPaymentAmount = 0,
                            InvoiceFeeName = "Rental Fee",
                            InvoiceFeeDesc = "Text Book Rental Fee",
                            AllowPartialPayments = true,
                            PaymentMethodKey = "",
                            Status = "PENDING",
                            StatusMessage = "",
                            EmailNotificationSent = true
                        },
                        new MobileInvoice()
                        {
                            InvoiceItemKey = Guid.NewGuid().ToString(),
                            StudentName = "Gerald Stone",
                            InvoiceItemPrice = 5m,
                            InvoiceItemTotalPayments = 5m,             //update with total payments
                            InvoiceItemPaymentCount = 1,              //update with payment count
                            ProcessingPaymentAmount = 5m,
                            InvoiceFeeName = "Late Fee 1",
                            InvoiceFeeDesc = "Text Book Late Fee",
                            AllowPartialPayments = true,
                            PaymentMethodKey = "",
                            Status = "CLOSED",
                            StatusMessage = "",
                            EmailNotificationSent = true
                        }
                    }

                });

            #endregion Invoice - Text Book Rental

            #region Invoice - Field Trip

            // The last invoice has no schedule, a NextPaymentDate two days out and a
            // NextPaymentAmount of 300. That is the only nonzero NextPaymentAmount in this method,
            // and it is one fifth of the single 1500 line. These two fields are written after
            // InvoiceItemDetails, and object initializer assignments run in the order written.
            Invoices.Add(
                new MobileMultiLineInvoice()
                {
                    InvoiceID = "Field Trip",
                    InvoiceKey = Guid.NewGuid().ToString(),
                    InvoiceItemDetails = new List<MobileInvoice>()
                    {
                        new MobileInvoice()
                        {
                            // A single unpaid PENDING line of 1500 for the same student as the
                            // library and rental invoices. Its fee name and description are the
                            // same as the open rental line above.
                            InvoiceItemKey = Guid.NewGuid().ToString(),
                            StudentName ="Gerald Stone",
                            InvoiceItemPrice = 1500m,
                            InvoiceItemTotalPayments = 0,             //update with total payments
                            InvoiceItemPaymentCount = 0,              //update with payment count
                            ProcessingPaymentAmount = 0,
                            InvoiceFeeName = "Rental Fee",
                            InvoiceFeeDesc = "Text Book Rental Fee",
                            AllowPartialPayments = true,
                            PaymentMethodKey = "",
                            Status = "PENDING",
                            StatusMessage = "",
                            EmailNotificationSent = true
                        }
                    },
                    NextPaymentDate = DateTime.Today.AddDays(2),
                    NextPaymentAmount = 300
                });

            #endregion Invoice - Field Trip
        }

        /// <summary>
        /// Appends six stores with fixed ids, so unlike invoice and stock option keys, store ids
        /// are identical on every run. Calling it again adds a second set with the same ids. It is
        /// private, unlike SetupInvoices, so only code inside DemoData can call it.
        /// </summary>
        private static void SetupStores() {
            // The three numbered demo stores follow one id and name pattern and differ only in the
            // final digit.
            Stores.Add(new MobileStore() { StoreId = "DEMOSTORE-1", StoreName = "Demo Store 1" });
            Stores.Add(new MobileStore() { StoreId = "DEMOSTORE-2", StoreName = "Demo Store 2" });
            Stores.Add(new MobileStore() { StoreId = "DEMOSTORE-3", StoreName = "Demo Store 3" });
            // Concessions and Spiritwear use the same single word as both id and display name.
            Stores.Add(new MobileStore() { StoreId = "Concessions", StoreName = "Concessions" });
            Stores.Add(new MobileStore() { StoreId = "Spiritwear", StoreName = "Spiritwear" });
            // The id drops the spaces and slash that the display name keeps, so a lookup by id
            // needs "SportActivity" rather than the name.
            Stores.Add(new MobileStore() { StoreId = "SportActivity", StoreName = "Sport / Activity" });
        }

        /// <summary>
        /// Builds the whole stock option catalog in one collection expression and assigns it to
        /// StockOptions, replacing any earlier list. Repeated calls therefore leave exactly
        /// seventeen entries. The ten entries with fixed ids share a Title per group. There are
        /// three sizes at 2.50, 3.0 and 4.00, two single-size titles at 4.00, three fries at 4.0,
        /// 4.0 and 4.75, and two "Eligibility" options at 1000.00 and 250.00.
        /// </summary>
        private static void SetupStockOptions()
        {
            // Every entry gets a non-null Eligibility list, which is empty when no codes apply.
            // The two "Eligibility" options carry the codes "P" and "F","R", and the last two UI
            // test options carry "F". The four "Demo Stock Option" entries and the three "UI Test"
            // entries get a fresh five-character random id on each call and no Title. The first UI
            // test option is the only one with a limited QuantityAvailable of 3 and no
            // QuantityUnlimited flag set.
            StockOptions = new List<MobileStockOption>()
                {
                    new MobileStockOption(){ StockOptionID = GenerateRandomString(5), Name = "Demo Stock Option 1", Price = 3.75m, QuantityUnlimited = true, Eligibility = new List<string>(), },
                    new MobileStockOption(){ StockOptionID = GenerateRandomString(5), Name = "Demo Stock Option 2", Price = 5m, QuantityUnlimited = true, Eligibility = new List<string>(), },
                    new MobileStockOption(){ StockOptionID = GenerateRandomString(5), Name = "Demo Stock Option 3", Price = 1.25m, QuantityUnlimited = true, Eligibility = new List<string>(), },
                    new MobileStockOption(){ StockOptionID = GenerateRandomString(5), Name = "Demo Stock Option 4", Price = 2.50m, QuantityUnlimited = true, Eligibility = new List<string>(), },
                    new MobileStockOption(){ Title = "SmallMediumLarge", StockOptionID = "Small", Name = "Small", Price = 2.50m, QuantityUnlimited = true, Eligibility = new List<string>() },
                    new MobileStockOption(){ Title = "SmallMediumLarge", StockOptionID = "Medium", Name = "Medium", Price = 3.0m, QuantityUnlimited = true, Eligibility = new List<string>() },
                    new MobileStockOption(){ Title = "SmallMediumLarge",  StockOptionID = "Large", Name = "Large", Price = 4.00m, QuantityUnlimited = true, Eligibility = new List<string>() },
                    new MobileStockOption(){ Title = "X-Large",  StockOptionID = "X-Large", Name = "X-Large", Price = 4.00m, QuantityUnlimited = true, Eligibility = new List<string>() },
                    new MobileStockOption(){ Title = "XX-Large", StockOptionID = "XX-Large", Name = "XX-Large", Price = 4.00m, QuantityUnlimited = true, Eligibility = new List<string>() },
                    new MobileStockOption(){ Title = "Fries", StockOptionID = "CheeseFry", Name = "Cheese Fries", Price = 4.0m, QuantityUnlimited = true, Eligibility = new List<string>() },
                    new MobileStockOption(){ Title = "Fries", StockOptionID = "GravyFry", Name = "Gravy Fries", Price = 4.0m, QuantityUnlimited = true, Eligibility = new List<string>() },
                    new MobileStockOption(){ Title = "Fries", StockOptionID = "ChiliCheeseFry", Name = "Chili Cheese Fries", Price = 4.75m, QuantityUnlimited = true, Eligibility = new List<string>() },
                    new MobileStockOption(){ Title = "Eligibility", StockOptionID = "Paid", Name = "Paid", Price = 1000.00m, QuantityUnlimited = true, Eligibility = new List<string>(){"P"} },
                    new MobileStockOption(){ Title = "Eligibility", StockOptionID = "FreeReduced", Name = "Free or Reduced", Price = 250.00m, QuantityUnlimited = true, Eligibility = new List<string>(){"F", "R"} },
                    new MobileStockOption(){ StockOptionID = GenerateRandomString(5), Name = "UI Test Demo Stock Option 1", Price = 4.75m, QuantityAvailable = 3, Eligibility = new List<string>(), },
                    new MobileStockOption(){ StockOptionID = GenerateRandomString(5), Name = "UI Test Demo Stock Option 2", Price = 2.50m, QuantityUnlimited = true, Eligibility = new List<string>(){"F"} },
                    new MobileStockOption(){ StockOptionID = GenerateRandomString(5), Name = "UI Test Demo Stock Option 3", Price = 3.50m, QuantityUnlimited = true, Eligibility = new List<string>(){"F"} },
                };
        }
    }
}
