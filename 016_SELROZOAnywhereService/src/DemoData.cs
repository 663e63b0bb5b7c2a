/*
 * Keeps a shared in-memory set of demo schools, students, a district, products, invoices, payments
 * and related records in static properties, standing in for server data. The static constructor
 * calls Reset once before first use, and Reset empties every property and then runs the setup
 * methods in a fixed order to refill them. Records refer to each other by matching keys: a
 * student's SchoolSID equals a school's SchoolID, and GetProduct pairs a summary with a product by
 * ProductKey. Because all state is static, every caller shares it, and a change made by one is
 * seen by all until the next Reset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Service
{
    /// <summary>
    /// This class holds all the demo data used when there is no JsonServices interface.
    /// It is modified and added upon in various ways that mimic a transactional server.
    /// </summary>
    public static partial class DemoData
    {
        /// <summary>
        /// List of demo schools.
        /// </summary>
        public static List<MobileSchool> Schools { get; set; } = new List<MobileSchool>();

        /// <summary>
        /// List of demo students.
        /// </summary>
        public static List<MobileStudent> Students { get; set; } = new List<MobileStudent>();

        /// <summary>
        /// List of demo invoices.
        /// </summary>
        public static List<MobileMultiLineInvoice> Invoices { get; set; } = new List<MobileMultiLineInvoice>();

        /// <summary>
        /// List of demo product summaries.
        /// </summary>
        public static IEnumerable<MobileProductSummary> ProductSummaries { get; set; } = new List<MobileProductSummary>();

        /// <summary>
        /// List of demo products.
        /// </summary>
        public static List<MobileProduct> Products { get; set; } = new List<MobileProduct>();

        /// <summary>
        /// List of demo product groups.
        /// </summary>
        public static List<MobileProductGroup> ProductGroups { get; set; } = new List<MobileProductGroup>();

        /// <summary>
        /// List of demo stock options.
        /// </summary>
        public static List<MobileStockOption> StockOptions { get; set; } = new List<MobileStockOption>();

        /// <summary>
        /// List of demo web forms.
        /// </summary>
        public static List<MobileWebForm> WebForms { get; set; } = new List<MobileWebForm>();

        /// <summary>
        /// List of demo stores.
        /// </summary>
        public static List<MobileStore> Stores { get; set; } = new List<MobileStore>();

        /// <summary>
        /// The demo district.
        /// </summary>
        public static MobileDistrict District { get; set; } = new MobileDistrict();

        /// <summary>
        /// List of demo payment methods.
        /// </summary>
        public static List<MobilePaymentMethod> PaymentMethods { get; set; } = new List<MobilePaymentMethod>()
        {
            
        };

        /// <summary>
        /// List of demo identity providers.
        /// </summary>
        public static IEnumerable<MobileIdentityProvider> IdentityProviders { get; set; } = new List<MobileIdentityProvider>();

        /// <summary>
        /// List of shifts
        /// </summary>
        public static List<MobileShift> Shifts { get; set; } = new List<MobileShift>();

        /// <summary>
        /// List of payments.
        /// </summary>
        public static List<MobilePayment> Payments { get; set; } = new List<MobilePayment>();

        /// <summary>
        /// List of shift user entities
        /// </summary>
        public static List<MobileShiftUser> ShiftUsers { get; set; } = new List<MobileShiftUser>();

        /// <summary>
        /// List of EODSalesSummaries
        /// </summary>
        public static List<MobileEODSalesSummary> EODSalesSummaries { get; set; } = new List<MobileEODSalesSummary>();

        /// <summary>
        /// Held as one static instance, so every use within the class draws from a single sequence
        /// instead of creating and seeding a new generator each time.
        /// </summary>
        private static readonly Random _random = new Random();

        /// <summary>
        /// Static constructor for DemoData.
        /// </summary>
        static DemoData()
        {
            // Property initializers have already created the empty lists by this point, so Reset
            // can call Clear on them safely the first time.
            Reset();
        }

        /// <summary>
        /// Resets all demo data back to its initial clean state.
        /// </summary>
        public static void Reset()
        {
            // The List properties are emptied in place rather than replaced, so a caller still
            // holding one of these list objects sees it emptied. Since the setters are public,
            // Clear acts on whatever list a caller last assigned, and throws
            // NullReferenceException if one was set to null.
            Schools.Clear();
            Students.Clear();
            Invoices.Clear();
            // ProductSummaries and IdentityProviders are typed as IEnumerable, which has no Clear,
            // so each gets a new empty list instead; a reference taken before Reset keeps the old
            // contents.
            ProductSummaries = new List<MobileProductSummary>();
            Products.Clear();
            ProductGroups.Clear();
            StockOptions.Clear();
            WebForms.Clear();
            Stores.Clear();
            Shifts.Clear();
            // A fresh district is created here even though SetupDistrict replaces it again below,
            // so District is never left holding the previous values while the setups run.
            District = new MobileDistrict();
            PaymentMethods.Clear();
            IdentityProviders = new List<MobileIdentityProvider>();
            Payments.Clear();
            ShiftUsers.Clear();
            EODSalesSummaries.Clear();

            // Order matters: SetupSchools runs before SetupStudents because each student's
            // SchoolName is looked up in Schools and would come out null if that list were still
            // empty. SetupSchools and SetupPaymentMethods also run before SetupDistrict, which
            // attaches those lists to the district.
            SetupIdentityProviders();
            SetupSchools();
            SetupPaymentMethods();
            SetupDistrict();
            SetupStudents();
            SetupInvoices();
            SetupStores();
            SetupStockOptions();
            SetupProductGroups();
            SetupWebForms();
            SetupProducts();
            SetupProductSummaries();
            SetupPaymentsUITest();
            SetupPayments();
            SetupShiftUsers();
            SetUpEODSalesSummaries();
        }

        /// <summary>
        /// Gets the product associated with the given product summary.
        /// </summary>
        /// <param name="summary">Summary describing the product.</param>
        /// <returns>Product associated with the given product summary.</returns>
        public static MobileProduct GetProduct(MobileProductSummary summary)
        {
            // Returns the first product whose ProductKey equals the summary's, or null when none
            // matches or Products is empty. For example, a summary with a key no product carries
            // yields null. A null summary throws only when Products has at least one item, because
            // the lambda that reads summary.ProductKey never runs on an empty list.
            return Products.FirstOrDefault(x => x.ProductKey == summary.ProductKey);
        }

        /// <summary>
        /// Sets up the demo identity providers.
        /// </summary>
        private static void SetupIdentityProviders()
        {
            // Assigns a new list rather than adding to the existing one, because the IEnumerable
            // property offers no Add; the three providers share the same Url and differ only in Id
            // and Name.
            IdentityProviders = new List<MobileIdentityProvider>()
            {
                new MobileIdentityProvider() { Id = "Iden1", Url = "/local", Name = "Identity Provider 1" },
                new MobileIdentityProvider() { Id = "Iden2", Url = "/local", Name = "Identity Provider 2" },
                new MobileIdentityProvider() { Id = "Iden3", Url = "/local", Name = "Identity Provider 3" }
            };
        }

        /// <summary>
        /// Sets up the district.
        /// </summary>
        private static void SetupDistrict()
        {
            // AssociatedSchools and ProductPaymentMethods are given the Schools and PaymentMethods
            // list objects, not lists built here. DistrictSID comes from GenerateRandomString with
            // 8 as its argument instead of a fixed literal. SalesTax is zero, and the preset meal
            // amounts 10 to 100 all lie within MinAmount 5 and MaxAmount 200.
            District = new MobileDistrict()
            {
                AssociatedSchools = Schools,
                DistrictName = "Demo District",
                DistrictSID = GenerateRandomString(8),
                StreetLine1 = "Demo Street Address 1",
                StreetLine2 = "Demo Street Address 2",
                City = "DemoCity",
                State = "DemoState",
                Zip = "12345",
                SalesTax = 0.00m,
                ProductPaymentMethods = PaymentMethods,
                MealPaymentModel = new MobileMealPaymentModel()
                {
                    Amounts = new List<decimal>()
                    {
                        10, 20, 50, 100
                    },
                    MinAmount = 5,
                    MaxAmount = 200
                },
            };
        }

        /// <summary>
        /// Sets up the demo schools.
        /// </summary>
        private static void SetupSchools()
        {
            // SchoolID is the key that students reference through SchoolSID; SchoolNumber is
            // stored as a string, not a numeric value.
            Schools.Add(
                new MobileSchool()
                {
                    SchoolName = "Fountainhead High School",
                    SchoolID = "QWERTY-123456",
                    SchoolNumber = "1"
                }
            );
            // Three students reference this ID, and they are the only ones whose SchoolName
            // resolves to this school.
            Schools.Add(
                new MobileSchool()
                {
                    SchoolName = "Heartland Middle School",
                    SchoolID = "ASDFGH-098765",
                    SchoolNumber = "2"
                }
            );
            // A third school, referenced by the students whose SchoolSID is ZXCVBN-345678.
            Schools.Add(
                new MobileSchool()
                {
                    SchoolName = "Global Jr High School",
                    SchoolID = "ZXCVBN-345678",
                    SchoolNumber = "3"
                }
            );
        }

        /// <summary>
        /// Sets up the demo students.
        /// </summary>
        private static void SetupStudents()
        {
            // SchoolName is resolved by searching Schools for the SchoolID equal to this student's
            // SchoolSID; the null-conditional operator yields null instead of throwing when
            // nothing matches. This student can be funded, has a 50.00 balance with 5.00 pending,
            // and has invoices.
            Students.Add(
            new MobileStudent()
            {
                FirstName = "Joe",
                LastName = "Smith",
                StudentKey = "ZXC-123",
                StudentNumber = "10101",
                SchoolSID = "QWERTY-123456",
                CanBeFunded = true,
                Balance = 50.00m,
                BirthDate = new DateTime(2002, 03, 16),
                HasInvoices = true,
                PendingAmount = 5.00m,
                SchoolName = Schools.FirstOrDefault(s => s.SchoolID == "QWERTY-123456")?.SchoolName
            });
            // The only student with CanBeFunded false; the balance is negative at -1.50, and
            // PendingAmount is not set, so it keeps the model's default.
            Students.Add(
            new MobileStudent()
            {
                FirstName = "Mark",
                LastName = "Smith",
                StudentKey = "MNB-987",
                StudentNumber = "11101",
                SchoolSID = "ASDFGH-098765",
                CanBeFunded = false,
                Balance = -1.50m,
                BirthDate = new DateTime(2003, 07, 20),
                HasInvoices = true,
                SchoolName = Schools.FirstOrDefault(s => s.SchoolID == "ASDFGH-098765")?.SchoolName
            });
            // Has no invoices yet carries a PendingAmount of 10.00, the largest pending value in
            // this set.
            Students.Add(
            new MobileStudent()
            {
                FirstName = "Sam",
                LastName = "Greene",
                StudentKey = "QWE-765",
                StudentNumber = "20102",
                SchoolSID = "ZXCVBN-345678",
                CanBeFunded = true,
                Balance = 25.00m,
                BirthDate = new DateTime(2005, 11, 03),
                HasInvoices = false,
                PendingAmount = 10.00m,
                SchoolName = Schools.FirstOrDefault(s => s.SchoolID == "ZXCVBN-345678")?.SchoolName
            });
            // Starts at a zero balance with invoices and no pending amount.
            Students.Add(
            new MobileStudent()
            {
                FirstName = "Mary",
                LastName = "Cruz",
                StudentKey = "RTY-009",
                StudentNumber = "20201",
                SchoolSID = "ASDFGH-098765",
                CanBeFunded = true,
                Balance = 0.00m,
                BirthDate = new DateTime(2000, 05, 23),
                HasInvoices = true,
                SchoolName = Schools.FirstOrDefault(s => s.SchoolID == "ASDFGH-098765")?.SchoolName
            });
            // Same school as the first student but with a zero balance and no pending amount.
            Students.Add(
            new MobileStudent()
            {
                FirstName = "Mandy",
                LastName = "Yost",
                StudentKey = "JKL-888",
                StudentNumber = "12345",
                SchoolSID = "QWERTY-123456",
                CanBeFunded = true,
                Balance = 0.00m,
                BirthDate = new DateTime(2004, 01, 30),
                HasInvoices = true,
                SchoolName = Schools.FirstOrDefault(s => s.SchoolID == "QWERTY-123456")?.SchoolName
            });
            // Has a 50.00 balance and no invoices.
            Students.Add(
            new MobileStudent()
            {
                FirstName = "Tina",
                LastName = "Coffey",
                StudentKey = "TGB-345",
                StudentNumber = "55557",
                SchoolSID = "ASDFGH-098765",
                CanBeFunded = true,
                Balance = 50.00m,
                BirthDate = new DateTime(2003, 04, 27),
                HasInvoices = false,
                SchoolName = Schools.FirstOrDefault(s => s.SchoolID == "ASDFGH-098765")?.SchoolName
            });
            // The second negative balance, at -2.00; this StudentKey has four digits after the
            // dash while the others have three.
            Students.Add(
            new MobileStudent()
            {
                FirstName = "Gerald",
                LastName = "Stone",
                StudentKey = "WSX-8755",
                StudentNumber = "35579",
                SchoolSID = "ZXCVBN-345678",
                CanBeFunded = true,
                Balance = -2.00m,
                BirthDate = new DateTime(2004, 08, 20),
                HasInvoices = true,
                SchoolName = Schools.FirstOrDefault(s => s.SchoolID == "ZXCVBN-345678")?.SchoolName
            });
            // Has no invoices but a 2.00 pending amount on a 40.00 balance.
            Students.Add(
            new MobileStudent()
            {
                FirstName = "Rhonda",
                LastName = "Yost",
                StudentKey = "QWP-112",
                StudentNumber = "19191",
                SchoolSID = "QWERTY-123456",
                CanBeFunded = true,
                Balance = 40.00m,
                BirthDate = new DateTime(2007, 05, 30),
                HasInvoices = false,
                PendingAmount = 2.00m,
                SchoolName = Schools.FirstOrDefault(s => s.SchoolID == "QWERTY-123456")?.SchoolName
            });
            // Carries the largest balance, 500.00, which is above the district's MaxAmount of 200,
            // and the latest birth date in the set.
            Students.Add(
            new MobileStudent()
            {
                FirstName = "Raymond",
                LastName = "Jones",
                StudentKey = "VCX-354",
                StudentNumber = "49923",
                SchoolSID = "ASDFGH-098765",
                CanBeFunded = true,
                Balance = 500.00m,
                BirthDate = new DateTime(2010, 04, 27),
                HasInvoices = false,
                SchoolName = Schools.FirstOrDefault(s => s.SchoolID == "ASDFGH-098765")?.SchoolName
            });
            // StudentNumber keeps its leading zeros because it is a string; this is the only
            // student whose Eligibility is set, with the others keeping the model's default.
            Students.Add(
            new MobileStudent()
            {
                FirstName = "Mario",
                LastName = "Stone",
                StudentKey = "PLM-444",
                StudentNumber = "00811",
                SchoolSID = "ZXCVBN-345678",
                CanBeFunded = true,
                Balance = 25.00m,
                BirthDate = new DateTime(2000, 03, 20),
                HasInvoices = false,
                SchoolName = Schools.FirstOrDefault(s => s.SchoolID == "ZXCVBN-345678")?.SchoolName,
                Eligibility = "F"
            });
        }
    }
}
