/*
 * Fills Products with demo catalogue entries in a fixed order. It starts with twenty entries from
 * GenerateProduct(int), then adds hand-built products that each set up one case: out of stock, web
 * forms, student prompt modes, fixed stores, a shared single stock option, barcodes and tax. It
 * ends with concession, spiritwear, fee and donation products from the longer GenerateProduct
 * overload. It reads WebForms, StockOptions, Stores, Schools and District, so those must be filled
 * before it runs. One price, one prompt mode, one random subset of stock options and one filtered
 * web form list are picked up front and reused, so many products share values and often the same
 * list and option instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CALNOREN.JsonService.Client.Models;
using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Service
{
    public static partial class DemoData
    {
        private static void SetupProducts()
        {
            // These four strings are the only prompt modes picked at random. Next(0, 4) yields 0
            // to 3, so any of them can come up. The pick is made once, and that single value goes
            // to every product below that reads eligibilityMode.
            var eligibilityModes = new string[] {"opt_inactive_ok", "optional", "req_inactive_ok", "required"};
            // Nine candidate prices, held as doubles. One is drawn once and used as StandardPrice
            // by each hand-built product, so in a given run they all show the same standard price.
            // For example, a draw of 6 gives 8.5 to all of them.
            var prices = new[] { 12.25, 5.43, 2.25, 4.86, 2, 1.5, 8.5, 9.25, 10.00 };
            // Markers for the web forms that specific products further down receive. Any form
            // whose FormFieldId contains one of them is kept out of the shared random list.
            var newWebForms = new string[] { "SpiritwearShirt", "Volunteer", "BurgerToppings", "HotDogToppings"};
            // Contains is a substring test, so an id that only includes one of the markers is also
            // dropped. The later lines that attach these forms compare FormFieldId with ==
            // instead. The result is one list instance, assigned as WebForms to several products,
            // so changing its contents through one product changes it for all of them.
            var randomWebForms = WebForms.Where(x => !newWebForms.Any(n => x.FormFieldId.Contains(n))).ToList();
            var eligibilityMode = eligibilityModes[_random.Next(0, eligibilityModes.Length)];
            var price = prices[_random.Next(0, prices.Length)];
            // A single random subset of StockOptions, drawn once. The projections below build new
            // MobileStockOption objects from it for each product. The product named One Stock
            // Option and the three after it take its first element as it is. Because it is indexed
            // at 0 further down, it must hold at least one element.
            var randomStockOptions = GetRandomList(StockOptions);
            // GenerateProduct(int) runs twenty times before any named product. The numbered
            // products therefore sit at the start of Products and use up random draws before the
            // rest.
            Products.Add(GenerateProduct(1));
            Products.Add(GenerateProduct(2));
            Products.Add(GenerateProduct(3));
            Products.Add(GenerateProduct(4));
            Products.Add(GenerateProduct(5));
            Products.Add(GenerateProduct(6));
            Products.Add(GenerateProduct(7));
            Products.Add(GenerateProduct(8));
            Products.Add(GenerateProduct(9));
            Products.Add(GenerateProduct(10));
            Products.Add(GenerateProduct(11));
            Products.Add(GenerateProduct(12));
            Products.Add(GenerateProduct(13));
            Products.Add(GenerateProduct(14));
            Products.Add(GenerateProduct(15));
            Products.Add(GenerateProduct(16));
            Products.Add(GenerateProduct(17));
            Products.Add(GenerateProduct(18));
            Products.Add(GenerateProduct(19));
            Products.Add(GenerateProduct(20));
            // Every option of this product gets QuantityAvailable 0 and QuantityUnlimited false.
            // Inside the projection, IndexOf gives each option's position. With three options, the
            // titles run from Web Form Stock Option 1 to 3, only the first is standard, and only
            // the first can get a barcode, on an even draw of Next(100) < 50. The others get an
            // empty string. Stores, schools, grades and homerooms are drawn anew through
            // GetRandomList for each product, and the store is the first of its random list.
            Products.Add(new MobileProduct
            {
                ProductKey = GenerateRandomString(8),
                ProductId = GenerateRandomString(5),
                StoreId = GetRandomList(Stores)[0].StoreId,
                Name = "Out Of Stock",
                ShortDesc = "Out of stock product",
                Desc = "Product that is Out of Stock",
                Status = "active",
                PromptStudentName = "optional",
                StandardPrice = price,
                AllowSetPrice = _random.Next(100) < 50,
                AllowSetQuantity = _random.Next(100) < 50,
                AllSchools = _random.Next(100) < 50,
                AttachedSchoolKeys = GetRandomList(Schools).Select(x => x.SchoolID).ToList(),
                AttachedGrades = GetRandomList(new List<string> { "01", "02", "03", "04", "05", "06", "07", "08" }),
                AttachedHomerooms = GetRandomList(new List<string> { "Home 1", "Home 2", "Home 3", "Home 4", "Home 5", "Home 6" }),
                Featured = _random.Next(100) < 50,
                Taxable = _random.Next(100) < 50,
                StockOptions = randomStockOptions.Select(x => new MobileStockOption
                {
                    IsStandardOption = randomStockOptions.IndexOf(x) == 0,
                    HistoricalStockOptionKey = GenerateRandomString(5),
                    StockOptionID = x.StockOptionID,
                    Title = $"Web Form Stock Option {randomStockOptions.IndexOf(x) + 1}",
                    Name = x.Name,
                    Price = x.Price,
                    Barcode = _random.Next(100) < 50 && randomStockOptions.IndexOf(x) == 0 ? GenerateRandomString(5) : "",
                    QuantityAvailable = 0,
                    QuantityUnlimited = false
                }).ToList()
            });
            // Built like the previous product, except that AllowSetQuantity is fixed to true
            // rather than drawn. Quantity can therefore be set while every option shows none
            // available.
            Products.Add(new MobileProduct
            {
                ProductKey = GenerateRandomString(8),
                ProductId = GenerateRandomString(5),
                StoreId = GetRandomList(Stores)[0].StoreId,
                Name = "UI Test Out Of Stock",
                ShortDesc = "UI Test Out of stock product",
                Desc = "Product that is Out of Stock",
                Status = "active",
                PromptStudentName = "optional",
                StandardPrice = price,
                AllowSetPrice = _random.Next(100) < 50,
                AllowSetQuantity = true,
                AllSchools = _random.Next(100) < 50,
                AttachedSchoolKeys = GetRandomList(Schools).Select(x => x.SchoolID).ToList(),
                AttachedGrades = GetRandomList(new List<string> { "01", "02", "03", "04", "05", "06", "07", "08" }),
                AttachedHomerooms = GetRandomList(new List<string> { "Home 1", "Home 2", "Home 3", "Home 4", "Home 5", "Home 6" }),
                Featured = _random.Next(100) < 50,
                Taxable = _random.Next(100) < 50,
                StockOptions = randomStockOptions.Select(x => new MobileStockOption
                {
                    IsStandardOption = randomStockOptions.IndexOf(x) == 0,
                    HistoricalStockOptionKey = GenerateRandomString(5),
                    StockOptionID = x.StockOptionID,
                    Title = $"Web Form Stock Option {randomStockOptions.IndexOf(x) + 1}",
                    Name = x.Name,
                    Price = x.Price,
                    Barcode = _random.Next(100) < 50 && randomStockOptions.IndexOf(x) == 0 ? GenerateRandomString(5) : "",
                    QuantityAvailable = 0,
                    QuantityUnlimited = false
                }).ToList()
            });
            // Next(100) returns 0 to 99, so the <= 100 test always holds and AllowSetPrice is
            // true, though a draw is still used up. The options are the first three StockOptions
            // objects themselves, not new ones, or fewer if StockOptions holds fewer than three.
            // The prompt mode is fixed to required rather than drawn.
            Products.Add(new MobileProduct
            {
                ProductKey = GenerateRandomString(8),
                ProductId = GenerateRandomString(5),
                StoreId = GetRandomList(Stores)[0].StoreId,
                Name = "UI Test Web Forms",
                ShortDesc = "Contains all web forms",
                Desc = "Product that contains all available web forms",
                Status = "active",
                PromptStudentName = "required",
                StandardPrice = price,
                AllowSetPrice = _random.Next(100) <= 100,
                AllowSetQuantity = true,
                AllSchools = _random.Next(100) < 50,
                AttachedSchoolKeys = GetRandomList(Schools).Select(x => x.SchoolID).ToList(),
                AttachedGrades = GetRandomList(new List<string>{"01", "02", "03", "04", "05", "06", "07", "08"}),
                AttachedHomerooms = GetRandomList(new List<string>{"Home 1", "Home 2", "Home 3", "Home 4", "Home 5", "Home 6"}),
                Featured = _random.Next(100) < 50,
                Taxable = _random.Next(100) < 50,
                WebForms = randomWebForms,
                StockOptions = StockOptions.Take(3).ToList()
            });
            // Takes the shared random prompt mode. For each option, QuantityAvailable is drawn
            // from 0 to 9 because the upper bound of Next is exclusive. QuantityUnlimited is a
            // separate even draw, so an option can be unlimited while still showing a count such
            // as 7.
            Products.Add(new MobileProduct
            {
                ProductKey = GenerateRandomString(8),
                ProductId = GenerateRandomString(5),
                StoreId = GetRandomList(Stores)[0].StoreId,
                Name = "All Web Forms",
                ShortDesc = "Contains all web forms",
                Desc = "Product that contains all available web forms",
                Status = "active",
                PromptStudentName = eligibilityMode,
                StandardPrice = price,
                AllowSetPrice = _random.Next(100) < 50,
                AllowSetQuantity = _random.Next(100) < 50,
                AllSchools = _random.Next(100) < 50,
                AttachedSchoolKeys = GetRandomList(Schools).Select(x => x.SchoolID).ToList(),
                AttachedGrades = GetRandomList(new List<string> { "01", "02", "03", "04", "05", "06", "07", "08" }),
                AttachedHomerooms = GetRandomList(new List<string> { "Home 1", "Home 2", "Home 3", "Home 4", "Home 5", "Home 6" }),
                Featured = _random.Next(100) < 50,
                Taxable = _random.Next(100) < 50,
                WebForms = randomWebForms,
                StockOptions = randomStockOptions.Select(x => new MobileStockOption
                {
                    IsStandardOption = randomStockOptions.IndexOf(x) == 0,
                    HistoricalStockOptionKey = GenerateRandomString(5),
                    StockOptionID = x.StockOptionID,
                    Title = $"Web Form Stock Option {randomStockOptions.IndexOf(x) + 1}",
                    Name = x.Name,
                    Price = x.Price,
                    Barcode = _random.Next(100) < 50 && randomStockOptions.IndexOf(x) == 0 ? GenerateRandomString(5) : "",
                    QuantityAvailable = _random.Next(0, 10),
                    QuantityUnlimited = _random.Next(100) < 50
                }).ToList()
            });
            // Unlike the products around it, this one never assigns WebForms. Its option titles
            // drop the Web Form prefix, and the quantities are drawn as in the previous product.
            Products.Add(new MobileProduct
            {
                ProductKey = GenerateRandomString(8),
                ProductId = GenerateRandomString(5),
                StoreId = GetRandomList(Stores)[0].StoreId,
                Name = "No Web Forms",
                ShortDesc = "Contains no web forms",
                Desc = "Product that contains no web forms",
                Status = "active",
                PromptStudentName = eligibilityMode,
                StandardPrice = price,
                AllowSetPrice = _random.Next(100) < 50,
                AllowSetQuantity = _random.Next(100) < 50,
                AllSchools = _random.Next(100) < 50,
                AttachedSchoolKeys = GetRandomList(Schools).Select(x => x.SchoolID).ToList(),
                AttachedGrades = GetRandomList(new List<string> { "01", "02", "03", "04", "05", "06", "07", "08" }),
                AttachedHomerooms = GetRandomList(new List<string> { "Home 1", "Home 2", "Home 3", "Home 4", "Home 5", "Home 6" }),
                Featured = _random.Next(100) < 50,
                Taxable = _random.Next(100) < 50,
                StockOptions = randomStockOptions.Select(x => new MobileStockOption
                {
                    IsStandardOption = randomStockOptions.IndexOf(x) == 0,
                    HistoricalStockOptionKey = GenerateRandomString(5),
                    StockOptionID = x.StockOptionID,
                    Title = $"Stock Option {randomStockOptions.IndexOf(x) + 1}",
                    Name = x.Name,
                    Price = x.Price,
                    Barcode = _random.Next(100) < 50 && randomStockOptions.IndexOf(x) == 0 ? GenerateRandomString(5) : "",
                    QuantityAvailable = _random.Next(0, 10),
                    QuantityUnlimited = _random.Next(100) < 50
                }).ToList()
            });
            // A single hand-written option priced at 0.00, with Taxable fixed to false.
            // StandardPrice still takes the shared random price, so the product's standard price
            // and its only option's price differ, for example 4.86 against 0.00. The option pairs
            // QuantityAvailable 5 with QuantityUnlimited true.
            Products.Add(new MobileProduct
            {
                ProductKey = GenerateRandomString(8),
                ProductId = GenerateRandomString(5),
                StoreId = GetRandomList(Stores)[0].StoreId,
                Name = "No Cost",
                ShortDesc = "Contains a no cost item",
                Desc = "Product that contains a zero dollar item",
                Status = "active",
                PromptStudentName = eligibilityMode,
                StandardPrice = price,
                AllowSetPrice = _random.Next(100) < 50,
                AllowSetQuantity = _random.Next(100) < 50,
                AllSchools = _random.Next(100) < 50,
                AttachedSchoolKeys = GetRandomList(Schools).Select(x => x.SchoolID).ToList(),
                AttachedGrades = GetRandomList(new List<string> { "01", "02", "03", "04", "05", "06", "07", "08" }),
                AttachedHomerooms = GetRandomList(new List<string> { "Home 1", "Home 2", "Home 3", "Home 4", "Home 5", "Home 6" }),
                Featured = _random.Next(100) < 50,
                Taxable = false,
                StockOptions = new List<MobileStockOption>
                {
                    new MobileStockOption
                    {
                        // As the only option, it is the standard one.
                        IsStandardOption = true,
                        HistoricalStockOptionKey = GenerateRandomString(5),
                        StockOptionID = GenerateRandomString(3),
                        Title = "No Cost Stock Option",
                        Name = "No Cost",
                        Price = 0.00M,
                        Barcode = GenerateRandomString(5),
                        QuantityAvailable = 5,
                        QuantityUnlimited = true
                    }
                }
            });
            // The prompt mode is fixed to required instead of the shared random one. The shared
            // web form list and the per-option draws are the same as in the products above.
            Products.Add(new MobileProduct
            {
                ProductKey = GenerateRandomString(8),
                ProductId = GenerateRandomString(5),
                StoreId = GetRandomList(Stores)[0].StoreId,
                Name = "Student Required",
                ShortDesc = "Student is required",
                Desc = "Product that requires a student be selected",
                Status = "active",
                PromptStudentName = "required",
                StandardPrice = price,
                AllowSetPrice = _random.Next(100) < 50,
                AllowSetQuantity = _random.Next(100) < 50,
                AllSchools = _random.Next(100) < 50,
                AttachedSchoolKeys = GetRandomList(Schools).Select(x => x.SchoolID).ToList(),
                AttachedGrades = GetRandomList(new List<string> { "01", "02", "03", "04", "05", "06", "07", "08" }),
                AttachedHomerooms = GetRandomList(new List<string> { "Home 1", "Home 2", "Home 3", "Home 4", "Home 5", "Home 6" }),
                Featured = _random.Next(100) < 50,
                Taxable = _random.Next(100) < 50,
                WebForms = randomWebForms,
                StockOptions = randomStockOptions.Select(x => new MobileStockOption
                {
                    IsStandardOption = randomStockOptions.IndexOf(x) == 0,
                    HistoricalStockOptionKey = GenerateRandomString(5),
                    StockOptionID = x.StockOptionID,
                    Title = $"Stock Option {randomStockOptions.IndexOf(x) + 1}",
                    Name = x.Name,
                    Price = x.Price,
                    Barcode = _random.Next(100) < 50 && randomStockOptions.IndexOf(x) == 0 ? GenerateRandomString(5) : "",
                    QuantityAvailable = _random.Next(0, 10),
                    QuantityUnlimited = _random.Next(100) < 50
                }).ToList()
            });
            // Same as the previous product, but with the prompt mode fixed to optional.
            Products.Add(new MobileProduct
            {
                ProductKey = GenerateRandomString(8),
                ProductId = GenerateRandomString(5),
                StoreId = GetRandomList(Stores)[0].StoreId,
                Name = "Student Optional",
                ShortDesc = "Student is optional",
                Desc = "Product that a student is optional to be selected",
                Status = "active",
                PromptStudentName = "optional",
                StandardPrice = price,
                AllowSetPrice = _random.Next(100) < 50,
                AllowSetQuantity = _random.Next(100) < 50,
                AllSchools = _random.Next(100) < 50,
                AttachedSchoolKeys = GetRandomList(Schools).Select(x => x.SchoolID).ToList(),
                AttachedGrades = GetRandomList(new List<string> { "01", "02", "03", "04", "05", "06", "07", "08" }),
                AttachedHomerooms = GetRandomList(new List<string> { "Home 1", "Home 2", "Home 3", "Home 4", "Home 5", "Home 6" }),
                Featured = _random.Next(100) < 50,
                Taxable = _random.Next(100) < 50,

                WebForms = randomWebForms,
                StockOptions = randomStockOptions.Select(x => new MobileStockOption
                {
                    IsStandardOption = randomStockOptions.IndexOf(x) == 0,
                    HistoricalStockOptionKey = GenerateRandomString(5),
                    StockOptionID = x.StockOptionID,
                    Title = $"Stock Option {randomStockOptions.IndexOf(x) + 1}",
                    Name = x.Name,
                    Price = x.Price,
                    Barcode = _random.Next(100) < 50 && randomStockOptions.IndexOf(x) == 0 ? GenerateRandomString(5) : "",
                    QuantityAvailable = _random.Next(0, 10),
                    QuantityUnlimited = _random.Next(100) < 50
                }).ToList()
            });
            // The store is looked up by a fixed id rather than drawn. FirstOrDefault returns null
            // when Stores lacks that id, and reading StoreId from null throws. Stores must
            // therefore contain this id, and each id looked up below, before this method runs.
            Products.Add(new MobileProduct
            {
                ProductKey = GenerateRandomString(8),
                ProductId = GenerateRandomString(5),
                StoreId = Stores.FirstOrDefault(x => x.StoreId == "DEMOSTORE-1").StoreId,
                Name = "Group 1 & 2 | Store 1",
                ShortDesc = "Group 1 & 2",
                Desc = "Group 1 & 2 of available groups",
                Status = "active",
                PromptStudentName = "optional",
                StandardPrice = price,
                AllowSetPrice = _random.Next(100) < 50,
                AllowSetQuantity = _random.Next(100) < 50,
                AllSchools = _random.Next(100) < 50,
                AttachedSchoolKeys = GetRandomList(Schools).Select(x => x.SchoolID).ToList(),
                AttachedGrades = GetRandomList(new List<string> { "01", "02", "03", "04", "05", "06", "07", "08" }),
                AttachedHomerooms = GetRandomList(new List<string> { "Home 1", "Home 2", "Home 3", "Home 4", "Home 5", "Home 6" }),
                Featured = _random.Next(100) < 50,
                Taxable = _random.Next(100) < 50,

                WebForms = randomWebForms,
                StockOptions = randomStockOptions.Select(x => new MobileStockOption
                {
                    IsStandardOption = randomStockOptions.IndexOf(x) == 0,
                    HistoricalStockOptionKey = GenerateRandomString(5),
                    StockOptionID = x.StockOptionID,
                    Title = $"Stock Option {randomStockOptions.IndexOf(x) + 1}",
                    Name = x.Name,
                    Price = x.Price,
                    Barcode = _random.Next(100) < 50 && randomStockOptions.IndexOf(x) == 0 ? GenerateRandomString(5) : "",
                    QuantityAvailable = _random.Next(0, 10),
                    QuantityUnlimited = _random.Next(100) < 50
                }).ToList()
            });
            // Same shape as the previous product, but tied to the second fixed store id.
            Products.Add(new MobileProduct
            {
                ProductKey = GenerateRandomString(8),
                ProductId = GenerateRandomString(5),
                StoreId = Stores.FirstOrDefault(x => x.StoreId == "DEMOSTORE-2").StoreId,
                Name = "Group 3 | Store 2",
                ShortDesc = "Group 3",
                Desc = "Group 3 of available groups",
                Status = "active",
                PromptStudentName = "optional",
                StandardPrice = price,
                AllowSetPrice = _random.Next(100) < 50,
                AllowSetQuantity = _random.Next(100) < 50,
                AllSchools = _random.Next(100) < 50,
                AttachedSchoolKeys = GetRandomList(Schools).Select(x => x.SchoolID).ToList(),
                AttachedGrades = GetRandomList(new List<string> { "01", "02", "03", "04", "05", "06", "07", "08" }),
                AttachedHomerooms = GetRandomList(new List<string> { "Home 1", "Home 2", "Home 3", "Home 4", "Home 5", "Home 6" }),
                Featured = _random.Next(100) < 50,
                Taxable = _random.Next(100) < 50,

                WebForms = randomWebForms,
                StockOptions = randomStockOptions.Select(x => new MobileStockOption
                {
                    IsStandardOption = randomStockOptions.IndexOf(x) == 0,
                    HistoricalStockOptionKey = GenerateRandomString(5),
                    StockOptionID = x.StockOptionID,
                    Title = $"Stock Option {randomStockOptions.IndexOf(x) + 1}",
                    Name = x.Name,
                    Price = x.Price,
                    Barcode = _random.Next(100) < 50 && randomStockOptions.IndexOf(x) == 0 ? GenerateRandomString(5) : "",
                    QuantityAvailable = _random.Next(0, 10),
                    QuantityUnlimited = _random.Next(100) < 50
                }).ToList()
            });
            // Tied to the third fixed store id. Every later hand-built product, up to the second
            // multi-barcode product, looks up this same id.
            Products.Add(new MobileProduct
            {
                ProductKey = GenerateRandomString(8),
                ProductId = GenerateRandomString(5),
                StoreId = Stores.FirstOrDefault(x => x.StoreId == "DEMOSTORE-3").StoreId,
                Name = "Group 4 | Store 3",
                ShortDesc = "Group 4",
                Desc = "Group 4 of available groups",
                Status = "active",
                PromptStudentName = "optional",
                StandardPrice = price,
                AllowSetPrice = _random.Next(100) < 50,
                AllowSetQuantity = _random.Next(100) < 50,
                AllSchools = _random.Next(100) < 50,
                AttachedSchoolKeys = GetRandomList(Schools).Select(x => x.SchoolID).ToList(),
                AttachedGrades = GetRandomList(new List<string> { "01", "02", "03", "04", "05", "06", "07", "08" }),
                AttachedHomerooms = GetRandomList(new List<string> { "Home 1", "Home 2", "Home 3", "Home 4", "Home 5", "Home 6" }),
                Featured = _random.Next(100) < 50,
                Taxable = _random.Next(100) < 50,

                WebForms = randomWebForms,
                StockOptions = randomStockOptions.Select(x => new MobileStockOption
                {
                    IsStandardOption = randomStockOptions.IndexOf(x) == 0,
                    HistoricalStockOptionKey = GenerateRandomString(5),
                    StockOptionID = x.StockOptionID,
                    Title = $"Stock Option {randomStockOptions.IndexOf(x) + 1}",
                    Name = x.Name,
                    Price = x.Price,
                    Barcode = _random.Next(100) < 50 && randomStockOptions.IndexOf(x) == 0 ? GenerateRandomString(5) : "",
                    QuantityAvailable = _random.Next(0, 10),
                    QuantityUnlimited = _random.Next(100) < 50
                }).ToList()
            });
            // Built like the previous product in the same store; only the name and short
            // description differ.
            Products.Add(new MobileProduct
            {
                ProductKey = GenerateRandomString(8),
                ProductId = GenerateRandomString(5),
                StoreId = Stores.FirstOrDefault(x => x.StoreId == "DEMOSTORE-3").StoreId,
                Name = "Group 4, 5 & 6 | Store 3",
                ShortDesc = "Group 4, 5 & 6",
                Desc = "Group 4 of available groups",
                Status = "active",
                PromptStudentName = "optional",
                StandardPrice = price,
                AllowSetPrice = _random.Next(100) < 50,
                AllowSetQuantity = _random.Next(100) < 50,
                AllSchools = _random.Next(100) < 50,
                AttachedSchoolKeys = GetRandomList(Schools).Select(x => x.SchoolID).ToList(),
                AttachedGrades = GetRandomList(new List<string> { "01", "02", "03", "04", "05", "06", "07", "08" }),
                AttachedHomerooms = GetRandomList(new List<string> { "Home 1", "Home 2", "Home 3", "Home 4", "Home 5", "Home 6" }),
                Featured = _random.Next(100) < 50,
                Taxable = _random.Next(100) < 50,

                WebForms = randomWebForms,
                StockOptions = randomStockOptions.Select(x => new MobileStockOption
                {
                    IsStandardOption = randomStockOptions.IndexOf(x) == 0,
                    HistoricalStockOptionKey = GenerateRandomString(5),
                    StockOptionID = x.StockOptionID,
                    Title = $"Stock Option {randomStockOptions.IndexOf(x) + 1}",
                    Name = x.Name,
                    Price = x.Price,
                    Barcode = _random.Next(100) < 50 && randomStockOptions.IndexOf(x) == 0 ? GenerateRandomString(5) : "",
                    QuantityAvailable = _random.Next(0, 10),
                    QuantityUnlimited = _random.Next(100) < 50
                }).ToList()
            });
            // Takes the first random option object itself, not a copy, and marks it standard. This
            // one instance goes into this product and the next three, so a later change to it
            // shows in all four. The index requires randomStockOptions to be non-empty.
            var stockOption = randomStockOptions[0];
            stockOption.IsStandardOption = true;
            // Its option list holds only the shared instance marked just above.
            Products.Add(new MobileProduct
            {
                ProductKey = GenerateRandomString(8),
                ProductId = GenerateRandomString(5),
                StoreId = Stores.FirstOrDefault(x => x.StoreId == "DEMOSTORE-3").StoreId,
                Name = "One Stock Option",
                ShortDesc = "Only has one stock option available",
                Desc = "Only has one stock option available",
                Status = "active",
                PromptStudentName = "optional",
                StandardPrice = price,
                AllowSetPrice = _random.Next(100) < 50,
                AllowSetQuantity = _random.Next(100) < 50,
                AllSchools = _random.Next(100) < 50,
                AttachedSchoolKeys = GetRandomList(Schools).Select(x => x.SchoolID).ToList(),
                AttachedGrades = GetRandomList(new List<string> { "01", "02", "03", "04", "05", "06", "07", "08" }),
                AttachedHomerooms = GetRandomList(new List<string> { "Home 1", "Home 2", "Home 3", "Home 4", "Home 5", "Home 6" }),
                Featured = _random.Next(100) < 50,
                Taxable = _random.Next(100) < 50,
                WebForms = randomWebForms,
                StockOptions = new List<MobileStockOption>
                {
                    stockOption
                }
            });
            // Next(100) < 0 never holds, so AllowSetPrice is false, while a draw is still used up.
            // AllowSetQuantity is fixed to false. RequiredProductName and RequiredProductRef both
            // carry the exact Name of the product added a few entries later, so renaming that
            // product means changing these strings too.
            Products.Add(new MobileProduct
            {
                ProductKey = GenerateRandomString(8),
                ProductId = GenerateRandomString(5),
                StoreId = Stores.FirstOrDefault(x => x.StoreId == "DEMOSTORE-3").StoreId,
                Name = "UI Test One Stock Option",
                ShortDesc = "Only has one stock option available",
                Desc = "Only has one stock option available",
                Status = "active",
                PromptStudentName = "optional",
                StandardPrice = price,
                AllowSetPrice = _random.Next(100) < 0,
                AllowSetQuantity = false,
                AllSchools = _random.Next(100) < 50,
                AttachedSchoolKeys = GetRandomList(Schools).Select(x => x.SchoolID).ToList(),
                AttachedGrades = GetRandomList(new List<string> { "01", "02", "03", "04", "05", "06", "07", "08" }),
                AttachedHomerooms = GetRandomList(new List<string> { "Home 1", "Home 2", "Home 3", "Home 4", "Home 5", "Home 6" }),
                Featured = _random.Next(100) < 50,
                Taxable = _random.Next(100) < 50,
                RequiredProductName = "UI Test Product with Quantity",
                RequiredProductRef = "UI Test Product with Quantity",
                StockOptions = new List<MobileStockOption>
                {
                    stockOption
                }
            });
            // Collects options by exact Name, in a fixed order. Each AddRange adds every match and
            // nothing when a name is absent, so the list can hold fewer than four entries or more
            // than one per name. The objects are the StockOptions entries themselves and keep
            // whatever IsStandardOption they already had.
            var stockOptions = new List<MobileStockOption> { };
            stockOptions.AddRange(StockOptions.Where(p => p.Name == "Demo Stock Option 1").ToList());
            stockOptions.AddRange(StockOptions.Where(p => p.Name == "UI Test Demo Stock Option 1").ToList());
            stockOptions.AddRange(StockOptions.Where(p => p.Name == "UI Test Demo Stock Option 2").ToList());
            stockOptions.AddRange(StockOptions.Where(p => p.Name == "UI Test Demo Stock Option 3").ToList());
            // AllowSetPrice ends up false through the < 0 test, quantity can be set, and a student
            // is required. It names the same required product as the previous entry.
            Products.Add(new MobileProduct
            {
                ProductKey = GenerateRandomString(8),
                ProductId = GenerateRandomString(5),
                StoreId = Stores.FirstOrDefault(x => x.StoreId == "DEMOSTORE-3").StoreId,
                Name = "UI Test Stock Option",
                ShortDesc = "Stock options available",
                Desc = "Stock options available",
                Status = "active",
                PromptStudentName = "required",
                StandardPrice = price,
                AllowSetPrice = _random.Next(100) < 0,
                AllowSetQuantity = true,
                AllSchools = _random.Next(100) < 50,
                AttachedSchoolKeys = GetRandomList(Schools).Select(x => x.SchoolID).ToList(),
                AttachedGrades = GetRandomList(new List<string> { "01", "02", "03", "04", "05", "06", "07", "08" }),
                AttachedHomerooms = GetRandomList(new List<string> { "Home 1", "Home 2", "Home 3", "Home 4", "Home 5", "Home 6" }),
                Featured = _random.Next(100) < 50,
                Taxable = _random.Next(100) < 50,
                RequiredProductName = "UI Test Product with Quantity",
                RequiredProductRef = "UI Test Product with Quantity",
                StockOptions = stockOptions
            });
            // This is the product the two before it name as required. AllowSetPrice ends up false
            // and AllowSetQuantity true, because the tests are < 0 and <= 100 against a draw of 0
            // to 99. It holds the shared standard option.
            Products.Add(new MobileProduct
            {
                ProductKey = GenerateRandomString(8),
                ProductId = GenerateRandomString(5),
                StoreId = Stores.FirstOrDefault(x => x.StoreId == "DEMOSTORE-3").StoreId,
                Name = "UI Test Product with Quantity",
                ShortDesc = "Only has one stock option available",
                Desc = "Only has one stock option available",
                Status = "active",
                PromptStudentName = "optional",
                StandardPrice = price,
                AllowSetPrice = _random.Next(100) < 0,
                AllowSetQuantity = _random.Next(100) <= 100,
                AllSchools = _random.Next(100) < 50,
                AttachedSchoolKeys = GetRandomList(Schools).Select(x => x.SchoolID).ToList(),
                AttachedGrades = GetRandomList(new List<string> { "01", "02", "03", "04", "05", "06", "07", "08" }),
                AttachedHomerooms = GetRandomList(new List<string> { "Home 1", "Home 2", "Home 3", "Home 4", "Home 5", "Home 6" }),
                Featured = _random.Next(100) < 50,
                Taxable = _random.Next(100) < 50,
                StockOptions = new List<MobileStockOption>
                {
                    stockOption
                }
            });
            // ClientKey is set from District here and on the three barcode products after it, and
            // left unset on the products above. Taxable is fixed to true, and the option is again
            // the shared instance.
            Products.Add(new MobileProduct
            {
                ProductKey = GenerateRandomString(8),
                ProductId = GenerateRandomString(5),
                ClientKey = District.DistrictSID,
                StoreId = Stores.FirstOrDefault(x => x.StoreId == "DEMOSTORE-3").StoreId,
                Name = "Taxable Product",
                ShortDesc = "Product is Taxable",
                Desc = "Product is Taxable",
                Status = "active",
                PromptStudentName = "optional",
                StandardPrice = price,
                AllowSetPrice = _random.Next(100) < 50,
                AllowSetQuantity = true,
                AllSchools = _random.Next(100) < 50,
                AttachedSchoolKeys = GetRandomList(Schools).Select(x => x.SchoolID).ToList(),
                AttachedGrades = GetRandomList(new List<string> { "01", "02", "03", "04", "05", "06", "07", "08" }),
                AttachedHomerooms = GetRandomList(new List<string> { "Home 1", "Home 2", "Home 3", "Home 4", "Home 5", "Home 6" }),
                Featured = _random.Next(100) < 50,
                Taxable = true,
                StockOptions = new List<MobileStockOption>
                {
                    stockOption
                }
            });
            // Built directly rather than taken from StockOptions. It has a fixed barcode string
            // and unlimited quantity, and sets no HistoricalStockOptionKey or Title, so those keep
            // the type's defaults.
            var optionOne = new MobileStockOption
            {
                StockOptionID = GenerateRandomString(5),
                IsStandardOption = true,
                Name = "Single Barcode Stock Option",
                QuantityUnlimited = true,
                Price = 3.75M,
                Barcode = "123456"
            };
            // Same as the previous option except for a different fixed barcode. This one instance
            // is shared by both multi-barcode products.
            var multiBarcodeOptionOne = new MobileStockOption
            {
                StockOptionID = GenerateRandomString(5),
                IsStandardOption = true,
                Name = "Multi Barcode Stock Option",
                QuantityUnlimited = true,
                Price = 3.75M,
                Barcode = "1234567"
            };

            // The prompt mode none is not among the four values drawn at random above.
            // AllowSetPrice is false, Featured and Taxable are fixed to true, and no Desc is
            // given.
            Products.Add(new MobileProduct
            {
                ProductKey = GenerateRandomString(8),
                ProductId = GenerateRandomString(5),
                ClientKey = District.DistrictSID,
                StoreId = Stores.FirstOrDefault(x => x.StoreId == "DEMOSTORE-3").StoreId,
                Name = "Single Barcode Scan Product",
                ShortDesc = "Product used to test barcode scanning",
                Status = "active",
                PromptStudentName = "none",
                StandardPrice = price,
                AllowSetPrice = false,
                AllowSetQuantity = true,
                AllSchools = _random.Next(100) < 50,
                AttachedSchoolKeys = GetRandomList(Schools).Select(x => x.SchoolID).ToList(),
                AttachedGrades = GetRandomList(new List<string> { "01", "02", "03", "04", "05", "06", "07", "08" }),
                AttachedHomerooms = GetRandomList(new List<string> { "Home 1", "Home 2", "Home 3", "Home 4", "Home 5", "Home 6" }),
                Featured = true,
                Taxable = true,
                StockOptions = new List<MobileStockOption>
                {
                    optionOne
                }
            });

            // The first of two products holding multiBarcodeOptionOne, so both list the same
            // StockOptionID and the same barcode string.
            Products.Add(new MobileProduct
            {
                ProductKey = GenerateRandomString(8),
                ProductId = GenerateRandomString(5),
                ClientKey = District.DistrictSID,
                StoreId = Stores.FirstOrDefault(x => x.StoreId == "DEMOSTORE-3").StoreId,
                Name = "Multi Barcode Scan Product 1",
                ShortDesc = "Product used to test barcode scanning",
                Status = "active",
                PromptStudentName = "none",
                StandardPrice = price,
                AllowSetPrice = false,
                AllowSetQuantity = true,
                AllSchools = _random.Next(100) < 50,
                AttachedSchoolKeys = GetRandomList(Schools).Select(x => x.SchoolID).ToList(),
                AttachedGrades = GetRandomList(new List<string> { "01", "02", "03", "04", "05", "06", "07", "08" }),
                AttachedHomerooms = GetRandomList(new List<string> { "Home 1", "Home 2", "Home 3", "Home 4", "Home 5", "Home 6" }),
                Featured = true,
                Taxable = true,
                StockOptions = new List<MobileStockOption>
                {
                    multiBarcodeOptionOne
                }
            });

            // The second holder of the same option instance, so any change made to it through
            // either product applies to both.
            Products.Add(new MobileProduct
            {
                ProductKey = GenerateRandomString(8),
                ProductId = GenerateRandomString(5),
                ClientKey = District.DistrictSID,
                StoreId = Stores.FirstOrDefault(x => x.StoreId == "DEMOSTORE-3").StoreId,
                Name = "Multi Barcode Scan Product 2",
                ShortDesc = "Product used to test barcode scanning",
                Status = "active",
                PromptStudentName = "none",
                StandardPrice = price,
                AllowSetPrice = false,
                AllowSetQuantity = true,
                AllSchools = _random.Next(100) < 50,
                AttachedSchoolKeys = GetRandomList(Schools).Select(x => x.SchoolID).ToList(),
                AttachedGrades = GetRandomList(new List<string> { "01", "02", "03", "04", "05", "06", "07", "08" }),
                AttachedHomerooms = GetRandomList(new List<string> { "Home 1", "Home 2", "Home 3", "Home 4", "Home 5", "Home 6" }),
                Featured = true,
                Taxable = true,
                StockOptions = new List<MobileStockOption>
                {
                    multiBarcodeOptionOne
                }
            });

            // Projects each StockOptions entry whose Title is SmallMediumLarge into a new option.
            // Each copy is marked standard, uses its StockOptionID as HistoricalStockOptionKey,
            // and gets a new random barcode. ToList runs the projection once, so the barcodes are
            // fixed at this point. With no match the list is empty; with several matches all of
            // them are standard.
            var singleStockOption = StockOptions.Where(x => x.Title == "SmallMediumLarge").Select(x => new
            MobileStockOption
            {
               IsStandardOption = true,
               HistoricalStockOptionKey = x.StockOptionID,
               StockOptionID = x.StockOptionID,
               Title = x.Title,
               Name = x.Name,
               Price = x.Price,
               Barcode = GenerateRandomString(5),
               QuantityUnlimited = x.QuantityUnlimited
            }
            ).ToList();

            // The same projection for the Title Fries. Only the Fries concession product uses it.
            var multiStockOption = StockOptions.Where(x => x.Title == "Fries").Select(x => new
            MobileStockOption
            {
                IsStandardOption = true,
                HistoricalStockOptionKey = x.StockOptionID,
                StockOptionID = x.StockOptionID,
                Title = x.Title,
                Name = x.Name,
                Price = x.Price,
                Barcode = GenerateRandomString(5),
                QuantityUnlimited = x.QuantityUnlimited
            }
            ).ToList();

            // The same projection for the Title Eligibility. Only the field trip product uses it.
            var academicStockOption = StockOptions.Where(x => x.Title == "Eligibility").Select(x => new
            MobileStockOption
            {
                IsStandardOption = true,
                HistoricalStockOptionKey = x.StockOptionID,
                StockOptionID = x.StockOptionID,
                Title = x.Title,
                Name = x.Name,
                Price = x.Price,
                Barcode = GenerateRandomString(5),
                QuantityUnlimited = x.QuantityUnlimited
            }
            ).ToList();

            //// concessions
            Products.Add(GenerateProduct("Concessions", "SodaCola", "Cola", "Small, Medium, and Large sizes of Soda", 2.50, true, "none", singleStockOption, new List<MobileWebForm>(),"Regular_Coke"));
            // All four soda products receive the one singleStockOption list instance, so they
            // share option objects, ids and barcodes. The concession and spiritwear products pass
            // none in the argument position where the season fees pass required.
            Products.Add(GenerateProduct("Concessions", "SodaDiet", "Diet Cola", "Small, Medium, and Large sizes of Diet Soda ", 2.50, true, "none", singleStockOption, new List<MobileWebForm>(),"Diet_Coke"));
            Products.Add(GenerateProduct("Concessions", "SodaOrange", "Orange Soda", "Small, Medium, and Large sizes of Orange Soda", 2.50, false, "none", singleStockOption, new List<MobileWebForm>(), "Orange_Soda"));
            Products.Add(GenerateProduct("Concessions", "SodaGrape", "Grape Soda", "Small, Medium, and Large sizes Grape Soda", 2.50, false, "none", singleStockOption, new List<MobileWebForm>(), "Grape_Soda"));
            // The price is given twice, as the double 2 to GenerateProduct and as the decimal 2M
            // to GenerateSingleStockOption, so the two must be kept equal by hand. Each
            // single-option product gets its own call rather than a shared instance.
            Products.Add(GenerateProduct("Concessions", "BottleWater", "Bottled Water 20oz", "20oz Bottled Water", 2, false, "none", new List<MobileStockOption> { GenerateSingleStockOption(2M) }, new List<MobileWebForm>(),"Water_Bottle"));
            // The web form is picked by exact FormFieldId. This is one of the forms kept out of
            // the shared random list earlier. If none matches, the list is empty and the product
            // gets no form.
            Products.Add(GenerateProduct("Concessions", "Burger", "Burger", "Burger with optional toppings", 5, false, "none", new List<MobileStockOption> { GenerateSingleStockOption(5M) }, WebForms.Where(x => x.FormFieldId == "BurgerToppings").ToList(),"Burger"));
            // Same exact-id lookup as the burger, for the hot dog toppings form.
            Products.Add(GenerateProduct("Concessions", "HotDog", "Hot Dog", "Hotdog with optional toppings", 5, false, "none", new List<MobileStockOption> { GenerateSingleStockOption(5M) }, WebForms.Where(x => x.FormFieldId == "HotDogToppings").ToList(),"Hot_Dog"));
            // Takes the Fries projection, so each of its options comes in marked standard with a
            // new barcode.
            Products.Add(GenerateProduct("Concessions", "Fries", "Fries", "Regular, Cheese, or Gravy Fries", 3, true, "none", multiStockOption, new List<MobileWebForm>(), "Fries"));

            //// spiritwear
            Products.Add(GenerateProduct("Spiritwear", "Shirt", "Team Shirt", "Small, Medium, Large, X-Large, XX-Large Team Pride Shirt", 20, true, "none", GenerateShirtStockOptions(20), WebForms.Where(x => x.FormFieldId == "SpiritwearShirt").ToList(), "Red_TShirt"));
            // GenerateShirtStockOptions gets the same number, 30, as GenerateProduct's price
            // argument. The two have to change together, as on the other shirt lines.
            Products.Add(GenerateProduct("Spiritwear", "ChampionShirt", "Championship T-Shirt", "Small, Medium, Large, X-Large, XX-Large Champion T-Shirt", 30, false, "none", GenerateShirtStockOptions(30), new List<MobileWebForm>(), "Champion_Shirt"));
            Products.Add(GenerateProduct("Spiritwear", "SweatShirt", "Team Sweatshirt", "Small, Medium, Large, X-Large, XX-Large Team SweatShirt", 35, false, "none", GenerateShirtStockOptions(35), new List<MobileWebForm>(), "Gray_Sweatshirt"));
             Products.Add(GenerateProduct("Spiritwear", "Hoodie", "Team Hoodie", "Small, Medium, Large, X-Large, XX-Large Team Hoodie", 45, false, "none", GenerateShirtStockOptions(45), new List<MobileWebForm>(), "Hoodie"));
            // The int 15 converts implicitly to decimal for GenerateSingleStockOption.
            Products.Add(GenerateProduct("Spiritwear", "TeamHat", "Team Hat", "Team Hat, Standard one size fits all", 15, false, "none", new List<MobileStockOption> { GenerateSingleStockOption(15) }, new List<MobileWebForm>(), "Ball_Cap"));
            // 17.50 as a double and 17.5M as a decimal hold the same amount in the two types.
            Products.Add(GenerateProduct("Spiritwear", "GiantHandTeam", "Team Foam Hand", "Giant Foam Hand", 17.50, true, "none", new List<MobileStockOption> { GenerateSingleStockOption(17.5M) }, new List<MobileWebForm>(), "Foam_Finger"));
            Products.Add(GenerateProduct("Spiritwear", "StandardHandNumber1", "Foam Hand #1", "#1 Team Foam Hand", 12.5, false, "none", new List<MobileStockOption> { GenerateSingleStockOption(12.5M) }, new List<MobileWebForm>(), "Foam_Finger_2"));

            //// sports activity fees
            Products.Add(GenerateProduct("SportActivity", "JVTrack", "Junior Varsity Track", "Junior Varsity Track Season Fee", 200, false, "required", new List<MobileStockOption> { GenerateSingleStockOption(200) }, new List<MobileWebForm>(), "TrackField"));
            // The season fees pass required in the position where the concession and spiritwear
            // products pass none.
            Products.Add(GenerateProduct("SportActivity", "VTrack", "Varsity Track", "Varsity Track Season Fee", 350, true, "required", new List<MobileStockOption> { GenerateSingleStockOption(350) }, new List<MobileWebForm>(), "VersityTrack"));
            Products.Add(GenerateProduct("SportActivity", "GirlsGym", "Girls Gymnastics", "Girls Gymnastics Season Fee", 300, false, "required", new List<MobileStockOption> { GenerateSingleStockOption(300) }, new List<MobileWebForm>(), "Gymnastics_Girls"));
            // Uses the same 300 fee, in both places, as the girls' product.
            Products.Add(GenerateProduct("SportActivity", "BoysGym", "Boys Gymnastics", "Boys Gymnastics Season Fee", 300, false, "required", new List<MobileStockOption> { GenerateSingleStockOption(300) }, new List<MobileWebForm>(), "Gymnastics_Boys"));

            //// Outreach / School Bus activities
            var donationProduct = GenerateProduct("SportActivity", "Outreach", "Community Outreach Donation", "Community Outreach Donation - A chance to donate to a great cause, and a great opportunity for volunteer events near you!", 0, true, "required", new List<MobileStockOption> { GenerateSingleStockOption(0) }, WebForms.Where(x => x.FormFieldId == "Volunteer").ToList(), "School_Donations");
            // Generated at price 0 with a single option at 0, then switched to a price the buyer
            // sets, bounded by 1.00 and 1000.00. For example, 0.50 lies below the minimum and 1500
            // above the maximum. These values are set before Add, so the product goes into
            // Products already changed.
            donationProduct.AllowSetPrice = true;
            donationProduct.MinSetPrice = 1.00M;
            donationProduct.MaxSetPrice = 1000.00M;
            Products.Add(donationProduct);
            // req_inactive_ok is one of the four random prompt modes above, fixed here. The
            // options come from the Eligibility projection and carry their own prices beside the
            // 1000 passed as the price argument.
            Products.Add(GenerateProduct("SportActivity", "FieldTrip", "Field Trip", "Field trip with pricing based on eligibility", 1000, false, "req_inactive_ok", academicStockOption, new List<MobileWebForm>(), "School_Bus"));
        }
    }
}
