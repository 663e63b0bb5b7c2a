/*
 * Builds in-memory demo data for the service: a catalog of web form fields, product summaries and
 * products with randomized settings, two card payment methods, and a random batch of payments.
 * SetupWebForms fills the shared WebForms list that GenerateProduct later filters, so it must run
 * before any product is generated. Products and summaries also draw from the shared Stores,
 * Schools, ProductGroups and StockOptions collections, which must already be filled. Random values
 * come from _random, GenerateRandomString and GetRandomList. SetupPayments adds to the existing
 * Payments list rather than replacing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELROZO.Anywhere.Service.Common.Models;
using SELROZO.Anywhere.Models;
using Newtonsoft.Json;

namespace SELROZO.Anywhere.Service
{
    public static partial class DemoData
    {
        /// <summary>
        /// Replaces WebForms with a new list on each call. The list has two kinds of entries: one
        /// sample field per supported Type, and fields that belong to named forms. For the sample
        /// fields, IsRequired is set per field type: it is false for the display-only types (blank,
        /// html, label, widelabel) and random for the signature field.
        /// </summary>
        private static void SetupWebForms()
        {
            var fieldOptions = new List<string>() { "visible", "encrypted", "hidden", "hidewhenblank" };

            // Fields are grouped into a form by a shared FormFieldId, such as "Volunteer". Each
            // sample field instead gets its own random FormFieldKey and FormFieldId. Option lists
            // are one newline-separated string, so "Yes\nNo" offers two choices. For the html and
            // label types, Options holds the markup or text to show rather than choices. The
            // named-form entries leave DisplayResponse unset except for the burger and hot dog
            // fields.
            WebForms = new List<MobileWebForm>() {
                // Test Types
                new MobileWebForm {FormFieldKey = GenerateRandomString(5), FormFieldId = GenerateRandomString(8), Type = "blank", Options = "", Label = "Blank", IsRequired = false, DisplayResponse = "visible" },
                new MobileWebForm {FormFieldKey = GenerateRandomString(5), FormFieldId = GenerateRandomString(8), Type = "checkbox", Options = "Yes\nNo", Label = "CheckBox", IsRequired = true, DisplayResponse = "visible" },
                new MobileWebForm {FormFieldKey = GenerateRandomString(5), FormFieldId = GenerateRandomString(8), Type = "leftcheckbox", Options = "Yes\nNo", Label = "Left CheckBox", IsRequired = true, DisplayResponse = "visible" },
                new MobileWebForm {FormFieldKey = GenerateRandomString(5), FormFieldId = GenerateRandomString(8), Type = "multicheckbox", Options = "Yes\nNo\nMaybe\nIdk\nMaybeSo\nYesNo\nNoYes", Label = "Multi CheckBox", IsRequired = true, DisplayResponse = "visible" },
                new MobileWebForm {FormFieldKey = GenerateRandomString(5), FormFieldId = GenerateRandomString(8), Type = "combobox", Options = "Yes\nNo", Label = "ComboBox", IsRequired = true, DisplayResponse = "visible" },
                new MobileWebForm {FormFieldKey = GenerateRandomString(5), FormFieldId = GenerateRandomString(8), Type = "date", Options = "", Label = "Date", IsRequired = true, DisplayResponse = "visible" },
                new MobileWebForm {FormFieldKey = GenerateRandomString(5), FormFieldId = GenerateRandomString(8), Type = "html", Options = "<b>html</b>", Label = "Html", IsRequired = false, DisplayResponse = "visible" },
                new MobileWebForm {FormFieldKey = GenerateRandomString(5), FormFieldId = GenerateRandomString(8), Type = "label", Options = "Hello!", Label = "Label", IsRequired = false, DisplayResponse = "visible" },
                new MobileWebForm {FormFieldKey = GenerateRandomString(5), FormFieldId = GenerateRandomString(8), Type = "widelabel", Options = "Hello!", Label = "Wide Label", IsRequired = false, DisplayResponse = "visible" },
                new MobileWebForm {FormFieldKey = GenerateRandomString(5), FormFieldId = GenerateRandomString(8), Type = "listbox", Options = "Yes\nNo", Label = "List Box", IsRequired = true, DisplayResponse = "visible" },
                new MobileWebForm {FormFieldKey = GenerateRandomString(5), FormFieldId = GenerateRandomString(8), Type = "multilistbox", Options = "Yes\nNo", Label = "Multi List Box", IsRequired = true, DisplayResponse = "visible" },
                new MobileWebForm {FormFieldKey = GenerateRandomString(5), FormFieldId = GenerateRandomString(8), Type = "numeric", Options = "", Label = "Numeric", IsRequired = true, DisplayResponse = "visible" },
                new MobileWebForm {FormFieldKey = GenerateRandomString(5), FormFieldId = GenerateRandomString(8), Type = "phone", Options = "", Label = "Phone", DefValue = string.Empty, IsRequired = true, DisplayResponse = "visible" },
                new MobileWebForm {FormFieldKey = GenerateRandomString(5), FormFieldId = GenerateRandomString(8), Type = "radio", Options = "Yes\nNo\nMaybe\nIdk\nMaybeSo\nYesNo\nNoYes", Label = "Radio", IsRequired = true, DisplayResponse = "visible" },
                new MobileWebForm {FormFieldKey = GenerateRandomString(5), FormFieldId = GenerateRandomString(8), Type = "signature", Options = "", Label = "Signature", IsRequired = _random.Next(100) <= 50, DisplayResponse = "visible" },
                new MobileWebForm {FormFieldKey = GenerateRandomString(5), FormFieldId = GenerateRandomString(8), Type = "textarea", Options = "", Label = "Text Area", IsRequired = true, DisplayResponse = "visible" },
                new MobileWebForm {FormFieldKey = GenerateRandomString(5), FormFieldId = GenerateRandomString(8), Type = "text", Options = "", Label = "Text", IsRequired = true, DisplayResponse = "visible" },
                new MobileWebForm {FormFieldKey = GenerateRandomString(5), FormFieldId = GenerateRandomString(8), Type = "shorttext", Options = "", Label = "Short Text", IsRequired = true, DisplayResponse = "visible" },

                // Spiritwear
                new MobileWebForm {FormFieldKey = "CustomerFirstName", FormFieldId = "SpiritwearShirt", Type = "text", Label = "Customer First Name", IsRequired = true},
                new MobileWebForm {FormFieldKey = "CustomerLastName", FormFieldId = "SpiritwearShirt", Type = "text", Label = "Customer Last Name", IsRequired = true},
                new MobileWebForm {FormFieldKey = "CustomerEmail", FormFieldId = "SpiritwearShirt", Type = "text", Label = "Customer Email", IsRequired = true},
              
                // Volunteer Form
                new MobileWebForm {FormFieldKey = "VolunteerHtml", FormFieldId = "Volunteer", Type = "html", Options = "<p><b>Use this form to enroll in the community outreach program in your area.</b></p>", Label = "HTML", IsRequired = false},
                new MobileWebForm {FormFieldKey = "VolunteerName", FormFieldId = "Volunteer", Type = "text", Label = "Volunteer Name", IsRequired = false},
            
                new MobileWebForm {FormFieldKey = "VolunteerPhone", FormFieldId = "Volunteer", Type = "phone", Label = "Phone Number", DefValue = string.Empty, IsRequired = false},
                new MobileWebForm {FormFieldKey = "VolunteerRadioButton", FormFieldId = "Volunteer", Type = "radio", Options = "North\nSouth\nCentral\nEast\nWest", Label = "Please Choose Volunteer Location Nearest You:", IsRequired = false},
                new MobileWebForm {FormFieldKey = "VolunteerDate", FormFieldId = "Volunteer", Type = "date", Label = "Earliest Date Available:", IsRequired = false},
                new MobileWebForm {FormFieldKey = "VolunteerListBox", FormFieldId = "Volunteer", Type = "listbox", Options = "Cleaning\nOrganization\nGardening\nPainting", Label = "Choose Volunteer Function:", IsRequired = false},
                new MobileWebForm {FormFieldKey = "VolunteerMealComboBox", FormFieldId = "Volunteer", Type = "combobox", Options = "Lactose Intolerance\nVegetarian\nVegan\nDiabetic\nGluten Free\nKosher\nHalal", Label = "Dietary Restrictions for Meal Provided:", IsRequired = false},
                new MobileWebForm {FormFieldKey = "VolunteerAllergiesComboBox", FormFieldId = "Volunteer", Type = "combobox", Options = "Milk\nEggs\nTree Nuts\nPeanuts\nShellfish\nWheat\nSoy\nFish\nOther - Place Below", Label = "Allergies", IsRequired = true},
                new MobileWebForm {FormFieldKey = "VolunteerOther", FormFieldId = "Volunteer", Type = "text", Label = "Allergy - Other", IsRequired = false},

                // Burger Toppings and Hotdog toppings
                new MobileWebForm {FormFieldKey = "BurgerToppingsCheckBox", FormFieldId = "BurgerToppings", Type = "multicheckbox", Options = "Pickle\nOnion\nTomato\nMushroom\nLettuce\nAvocado\nChili\nNone-Plain", Label = "Toppings", IsRequired = true, DisplayResponse = "visible"},
                new MobileWebForm {FormFieldKey = "BurgerCondimentsCheckBox", FormFieldId = "BurgerToppings", Type = "multicheckbox", Options = "Mustard\nKetchup\nMayonnaise\nThousand Island\nBarbecue\nNone", Label = "Condiments", IsRequired = true, DisplayResponse = "visible"},
                new MobileWebForm {FormFieldKey = "BurgerCheeseListBox", FormFieldId = "BurgerToppings", Type = "multilistbox", Options = "American\nPepperjack\nColby\nSwiss\nCheddar", Label = "Cheese", IsRequired = false, DisplayResponse = "visible" },
                new MobileWebForm {FormFieldKey = "HotDogToppingsCheckBox", FormFieldId = "HotDogToppings", Type = "multicheckbox", Options = "Onion\nTomato\nMushroom\nLettuce\nAvocado\nChili\nSauerkraut\nJalapeño\nNone-Plain", Label = "Toppings", IsRequired = true, DisplayResponse = "visible"},
                new MobileWebForm {FormFieldKey = "HotDogCondimentsCheckBox", FormFieldId = "HotDogToppings", Type = "multicheckbox", Options = "Mustard\nKetchup\nRelish\nChili\nNone", Label = "Condiments", IsRequired = true, DisplayResponse = "visible"},
                new MobileWebForm {FormFieldKey = "HotDogCheeseListBox", FormFieldId = "HotDogToppings", Type = "multilistbox", Options = "American\nPepperjack\nColby\nSwiss\nCheddar", Label = "Cheese", IsRequired = false, DisplayResponse = "visible" }
            };
        }

        /// <summary>
        /// Name and description come from number, so 4 gives "Demo Product 4" and "Product 4 of
        /// Demo Products". The keys are generated afresh, so a summary and a product built with the
        /// same number match only by name text. FeaturedItem is true when the random value is even,
        /// so about half the summaries are featured. Groups and schools are reduced to their id
        /// lists. DistrictWide is always false.
        /// </summary>
        private static MobileProductSummary GenerateProductSummary(int number)
        {
            return new MobileProductSummary
            {
                ClientKey = GenerateRandomString(8),
                ProductKey = GenerateRandomString(10),
                ProductName = $"Demo Product {number}",
                ProductDesc = $"Product {number} of Demo Products",
                FeaturedItem = _random.Next(100) % 2 == 0,
                ProductGroups = GetRandomList(ProductGroups).Select(x => x.ProductGroupId).ToList(),
                Schools = GetRandomList(Schools).Select(x => x.SchoolID).ToList(),
                Grades = GetRandomList(new List<string>() { "01", "02", "03", "04", "05", "06", "07", "08" }),
                Homerooms = GetRandomList(new List<string>() { "Home 1", "Home 2", "Home 3", "Home 4", "Home 5", "Home 6" }),
                DistrictWide = false,
                StockOptions = GetRandomList(StockOptions)
            };
        }

        private static MobileProduct GenerateProduct(int number)
        {
            // One of these values is picked per product and stored in PromptStudentName.
            var promptOptions = new string[] { "opt_inactive_ok", "optional", "req_inactive_ok", "required" };
            // One price is picked per product and used as StandardPrice. Stock option prices come
            // separately from the StockOptions entries.
            var prices = new double[] { 12.25, 5.43, 2.25, 4.86, 2.0, 1.5, 8.50, 9.25, 10.0 };
            // These are the FormFieldId values of the named forms set up in SetupWebForms. Their
            // fields are kept off generated products.
            var newWebForms = new string[] { "SpiritwearShirt", "Volunteer", "BurgerToppings", "HotDogToppings" };
            // Keeps only the fields whose FormFieldId contains none of the named-form ids. This
            // leaves the per-type sample fields, since their random ids are compared as substrings
            // against these longer names. WebForms must be set before this runs, or Where fails on
            // null.
            var webForms = WebForms.Where(x => !newWebForms.Any(n => x.FormFieldId.Contains(n))).ToList();
            // The upper bound equals the array length, so any index from 0 to 3 can be chosen and
            // none falls outside the array.
            var promptOption = promptOptions[_random.Next(0, promptOptions.Length)];
            var price = prices[_random.Next(0, prices.Length)];
            // The list is taken once so that every IndexOf call in the stock option mapping below
            // searches the same list that is being projected.
            var randomStockOptions = GetRandomList(StockOptions);

            // Each boolean flag is an independent draw that is true when the value is below 50.
            // StoreId takes element 0 of the random store list, so that list must be non-empty or
            // indexing fails. Product 2 names "Demo Product 3" as its required product, which
            // matches the name GenerateProduct(3) produces. The link resolves only if product 3 is
            // also generated. In the stock options, the element at index 0 is the standard option
            // and is the only one that can get a barcode. Titles count from 1, so the second
            // option becomes "Demo Stock Option 2". QuantityAvailable ranges from 0 to 9.
            return new MobileProduct
            {
                ProductKey = GenerateRandomString(8),
                ProductId = GenerateRandomString(5),
                StoreId = GetRandomList(Stores)[0].StoreId,
                Name = $"Demo Product {number}",
                ShortDesc = $"Product {number} Demo",
                Desc = $"Product {number} of Demo Products",
                Status = "active",
                PromptStudentName = promptOption,
                StandardPrice = price,
                AllowSetPrice = _random.Next(100) < 50,
                AllowSetQuantity = _random.Next(100) < 50,
                AllSchools = _random.Next(100) < 50,
                AttachedSchoolKeys = GetRandomList(Schools).Select(x => x.SchoolID).ToList(),
                AttachedGrades = GetRandomList(new List<string>() { "01", "02", "03", "04", "05", "06", "07", "08" }),
                AttachedHomerooms = GetRandomList(new List<string>() { "Home 1", "Home 2", "Home 3", "Home 4", "Home 5", "Home 6" }),
                Featured = _random.Next(100) < 50,
                Taxable = _random.Next(100) < 50,
                WebForms = GetRandomList(webForms),
                RequiredProductName = number == 2 ? "Demo Product 3" : null, // IT'S COUPLED AS A REQUIREMENT
                RequiredProductRef = number == 2 ? "Demo Product 3" : null, // IT'S COUPLED AS A REQUIREMENT
                StockOptions = randomStockOptions.Select(x => new MobileStockOption
                {
                    IsStandardOption = randomStockOptions.IndexOf(x) == 0,
                    HistoricalStockOptionKey = GenerateRandomString(5),
                    StockOptionID = x.StockOptionID,
                    Title = $"Demo Stock Option {randomStockOptions.IndexOf(x) + 1}",
                    Name = x.Name,
                    Price = x.Price,
                    Barcode = _random.Next(100) < 50 && randomStockOptions.IndexOf(x) == 0 ? GenerateRandomString(5) : "",
                    QuantityAvailable = _random.Next(0, 10),
                    QuantityUnlimited = _random.Next(100) < 50
                }).ToList()
            };
        }

        /// <summary>
        /// Replaces PaymentMethods with one Visa and one Mastercard method. Each sets only the
        /// gateway key for its own card brand and leaves the other brand's key unset.
        /// </summary>
        private static void SetupPaymentMethods()
        {
            // LastModifiedDate is seven days before the local time at which setup runs, so it
            // moves with each run.
            PaymentMethods = new List<MobilePaymentMethod>()
            {
                new MobilePaymentMethod()
                {
                    PaymentMethodKey = GenerateRandomString(5),
                    PaymentMethodName = "Visa",
                    CardPresentVisaGatewayKey = GenerateRandomString(5),
                    LastModifiedDate = DateTime.Now.AddDays(-7),
                },
                new MobilePaymentMethod
                {
                    PaymentMethodKey = GenerateRandomString(5),
                    PaymentMethodName = "MastCard",
                    CardPresentMastercardGatewayKey = GenerateRandomString(5),
                    LastModifiedDate = DateTime.Now.AddDays(-7),
                },
            };
        }

        /// <summary>
        /// Adds a random number of generated payments to Payments without clearing it first, so
        /// calling this twice accumulates both batches. Payments must already be a list.
        /// </summary>
        private static void SetupPayments()
        {
            // The upper bound is exclusive, so count is between 5 and 9.
            var count = _random.Next(5, 10);

            for(int i = 0; i < count; i++)
            {
                // Each payment is built separately by GeneratePayment.
                Payments.Add(GeneratePayment());
            }
        }
    }
}
