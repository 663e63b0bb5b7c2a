/*
 * Builds the demo list of mobile product summaries from the static Products and ProductGroups data
 * and stores it in ProductSummaries. General products are copied first, with group ids drawn from
 * the demo groups through GetRandomList. Products picked by ProductId come next, each with a fixed
 * group name and its image link, and four named test products come last with fixed sets of demo
 * group ids. Every summary copies the same key, name, description, featured flag, audience and
 * stock fields from its product. Once all are added, each summary's SortOrder is set from its list
 * position, starting at one, so Products and ProductGroups must be filled before this runs.
 */
using SELROZO.Anywhere.Service.Common;
using SELROZO.Anywhere.Service.Common.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace SELROZO.Anywhere.Service
{
	public static partial class DemoData
    {
        /// <summary>
        /// Reads only the static Products and ProductGroups collections and ends by replacing
        /// ProductSummaries, so calling it again rebuilds the whole list.
        /// </summary>
        private static void SetupProductSummaries()
        {
            // Insertion order into this list is kept on purpose, because the final loop turns each
            // entry's position into its SortOrder.
            var productSummaries = new List<MobileProductSummary>();
            // These exact product names are kept out of the general loop because the four test
            // summaries built at the end give them hand-picked group ids instead.
            string[] groupName = new[] { "Group 1 & 2 | Store 1", "Group 3 | Store 2", "Group 4 | Store 3", "Group 4, 5 & 6 | Store 3" };
            // Compared against StoreId, not the product name, so every product in these stores is
            // skipped by the general loop.
            string[] newStores = new[] { "Concessions", "Spiritwear", "SportActivity" };
            // String.Contains here is ordinal and case-sensitive, so only groups whose names hold
            // "Demo Group" with this casing feed the random assignment below.
            var demoGroups = ProductGroups.Where(x => x.ProductGroupName.Contains("Demo Group")).ToList();

            // Where yields a lazy sequence, and the ForEach called on it comes from the
            // Xamarin.Forms.Internals extensions rather than from List.
            Products.Where(x => !groupName.Contains(x.Name) && !newStores.Contains(x.StoreId)).ForEach(p =>
            {
                // GetRandomList is called once per product, so each general summary gets its own
                // list of group ids. ImageLink is not set here, so these summaries keep that
                // property's default value.
                productSummaries.Add(new MobileProductSummary
                {
                    ClientKey = p.ClientKey,
                    ProductKey = p.ProductKey,
                    ProductName = p.Name,
                    ProductDesc = p.ShortDesc,
                    FeaturedItem = p.Featured,
                    ProductGroups = GetRandomList(demoGroups).Select(x => x.ProductGroupId).ToList(),
                    Schools = p.AttachedSchoolKeys,
                    Grades = p.AttachedGrades,
                    Homerooms = p.AttachedHomerooms,
                    DistrictWide = p.AllSchools,
                    StockOptions = p.StockOptions
                });
            });

            // Drinks
            Products.Where(x => x.ProductId == "SodaCola" || x.ProductId == "SodaDiet" || x.ProductId == "SodaOrange" || x.ProductId == "SodaGrape" || x.ProductId == "BottleWater").ForEach(p =>
            {
                // Unlike the general loop, these category summaries store a literal group name
                // such as "Drinks" in ProductGroups rather than a ProductGroupId looked up from
                // ProductGroups.
                productSummaries.Add(new MobileProductSummary
                {
                    ClientKey = p.ClientKey,
                    ProductKey = p.ProductKey,
                    ProductName = p.Name,
                    ProductDesc = p.ShortDesc,
                    FeaturedItem = p.Featured,
                    ProductGroups = new List<string> { "Drinks" },
                    Schools = p.AttachedSchoolKeys,
                    Grades = p.AttachedGrades,
                    Homerooms = p.AttachedHomerooms,
                    DistrictWide = p.AllSchools,
                    StockOptions = p.StockOptions,
                    ImageLink = p.ImageLink,
                });
            });
            // Food - stuff like burgers, hot dogs, etc
            Products.Where(x => x.ProductId == "Burger" || x.ProductId == "HotDog" || x.ProductId == "Fries").ForEach(p =>
            {
                // ProductId matching is exact and case-sensitive, so a category block whose ids
                // match no product adds nothing to the list.
                productSummaries.Add(new MobileProductSummary
                {
                    ClientKey = p.ClientKey,
                    ProductKey = p.ProductKey,
                    ProductName = p.Name,
                    ProductDesc = p.ShortDesc,
                    FeaturedItem = p.Featured,
                    ProductGroups = new List<string> { "Food" },
                    Schools = p.AttachedSchoolKeys,
                    Grades = p.AttachedGrades,
                    Homerooms = p.AttachedHomerooms,
                    DistrictWide = p.AllSchools,
                    StockOptions = p.StockOptions,
                    ImageLink = p.ImageLink,
                });
            });
            // Shirts (T-Shirts, Sweatshirts, Hoodies)
            Products.Where(x => x.ProductId == "Shirt" || x.ProductId == "ChampionShirt" || x.ProductId == "SweatShirt" || x.ProductId == "Hoodie").ForEach(p =>
            {
                // Four ids share the single "Shirts" group, so up to four summaries are added
                // here, in the order they appear in Products.
                productSummaries.Add(new MobileProductSummary
                {
                    ClientKey = p.ClientKey,
                    ProductKey = p.ProductKey,
                    ProductName = p.Name,
                    ProductDesc = p.ShortDesc,
                    FeaturedItem = p.Featured,
                    ProductGroups = new List<string> { "Shirts" },
                    Schools = p.AttachedSchoolKeys,
                    Grades = p.AttachedGrades,
                    Homerooms = p.AttachedHomerooms,
                    DistrictWide = p.AllSchools,
                    StockOptions = p.StockOptions,
                    ImageLink = p.ImageLink,
                });
            });
            // Hats
            Products.Where(x => x.ProductId == "TeamHat").ForEach(p =>
            {
                // Only the TeamHat product lands in "Hats".
                productSummaries.Add(new MobileProductSummary
                {
                    ClientKey = p.ClientKey,
                    ProductKey = p.ProductKey,
                    ProductName = p.Name,
                    ProductDesc = p.ShortDesc,
                    FeaturedItem = p.Featured,
                    ProductGroups = new List<string> { "Hats" },
                    Schools = p.AttachedSchoolKeys,
                    Grades = p.AttachedGrades,
                    Homerooms = p.AttachedHomerooms,
                    DistrictWide = p.AllSchools,
                    StockOptions = p.StockOptions,
                    ImageLink = p.ImageLink,
                });
            });
            // Hands
            Products.Where(x => x.ProductId == "GiantHandTeam" || x.ProductId == "StandardHandNumber1").ForEach(p =>
            {
                // Both hand products share the "Hands" group.
                productSummaries.Add(new MobileProductSummary
                {
                    ClientKey = p.ClientKey,
                    ProductKey = p.ProductKey,
                    ProductName = p.Name,
                    ProductDesc = p.ShortDesc,
                    FeaturedItem = p.Featured,
                    ProductGroups = new List<string> { "Hands" },
                    Schools = p.AttachedSchoolKeys,
                    Grades = p.AttachedGrades,
                    Homerooms = p.AttachedHomerooms,
                    DistrictWide = p.AllSchools,
                    StockOptions = p.StockOptions,
                    ImageLink = p.ImageLink,
                });
            });
            // Track
            Products.Where(x => x.ProductId == "JVTrack" || x.ProductId == "VTrack").ForEach(p =>
            {
                // JVTrack and VTrack both go under "Track".
                productSummaries.Add(new MobileProductSummary
                {
                    ClientKey = p.ClientKey,
                    ProductKey = p.ProductKey,
                    ProductName = p.Name,
                    ProductDesc = p.ShortDesc,
                    FeaturedItem = p.Featured,
                    ProductGroups = new List<string> { "Track" },
                    Schools = p.AttachedSchoolKeys,
                    Grades = p.AttachedGrades,
                    Homerooms = p.AttachedHomerooms,
                    DistrictWide = p.AllSchools,
                    StockOptions = p.StockOptions,
                    ImageLink = p.ImageLink,
                });
            });
            // Gymnastics
            Products.Where(x => x.ProductId == "GirlsGym" || x.ProductId == "BoysGym").ForEach(p =>
            {
                // GirlsGym and BoysGym both go under "Gymnastics".
                productSummaries.Add(new MobileProductSummary
                {
                    ClientKey = p.ClientKey,
                    ProductKey = p.ProductKey,
                    ProductName = p.Name,
                    ProductDesc = p.ShortDesc,
                    FeaturedItem = p.Featured,
                    ProductGroups = new List<string> { "Gymnastics" },
                    Schools = p.AttachedSchoolKeys,
                    Grades = p.AttachedGrades,
                    Homerooms = p.AttachedHomerooms,
                    DistrictWide = p.AllSchools,
                    StockOptions = p.StockOptions,
                    ImageLink = p.ImageLink,
                });
            });
            // Donation
            Products.Where(x => x.ProductId == "Outreach").ForEach(p =>
            {
                // The Outreach product is filed under the group name "Donations".
                productSummaries.Add(new MobileProductSummary
                {
                    ClientKey = p.ClientKey,
                    ProductKey = p.ProductKey,
                    ProductName = p.Name,
                    ProductDesc = p.ShortDesc,
                    FeaturedItem = p.Featured,
                    ProductGroups = new List<string> { "Donations" },
                    Schools = p.AttachedSchoolKeys,
                    Grades = p.AttachedGrades,
                    Homerooms = p.AttachedHomerooms,
                    DistrictWide = p.AllSchools,
                    StockOptions = p.StockOptions,
                    ImageLink = p.ImageLink,
                });
            });
            // Field Trips
            Products.Where(x => x.ProductId == "FieldTrip").ForEach(p =>
            {
                // The group name stored here is "FieldTrip", matching the ProductId string.
                productSummaries.Add(new MobileProductSummary
                {
                    ClientKey = p.ClientKey,
                    ProductKey = p.ProductKey,
                    ProductName = p.Name,
                    ProductDesc = p.ShortDesc,
                    FeaturedItem = p.Featured,
                    ProductGroups = new List<string> { "FieldTrip" },
                    Schools = p.AttachedSchoolKeys,
                    Grades = p.AttachedGrades,
                    Homerooms = p.AttachedHomerooms,
                    DistrictWide = p.AllSchools,
                    StockOptions = p.StockOptions,
                    ImageLink = p.ImageLink,
                });
            });

            // FirstOrDefault returns null when no product has this name, and the initializer below
            // would then throw a NullReferenceException. A product with this exact name must
            // therefore exist, and the same holds for the other three test products.
            var testGroup1 = Products.FirstOrDefault(x => x.Name == "Group 1 & 2 | Store 1");
            // Where keeps ProductGroups order rather than the order of the conditions, so the ids
            // come out in whichever order Demo Group 1 and 2 appear there. Every group with either
            // name is included.
            var productSummary1 = new MobileProductSummary
            {
                ClientKey = testGroup1.ClientKey,
                ProductKey = testGroup1.ProductKey,
                ProductName = testGroup1.Name,
                ProductDesc = testGroup1.ShortDesc,
                FeaturedItem = testGroup1.Featured,
                ProductGroups = ProductGroups.Where(x => x.ProductGroupName == "Demo Group 1" || x.ProductGroupName == "Demo Group 2").Select(x => x.ProductGroupId).ToList(),
                Schools = testGroup1.AttachedSchoolKeys,
                Grades = testGroup1.AttachedGrades,
                Homerooms = testGroup1.AttachedHomerooms,
                DistrictWide = testGroup1.AllSchools,
                StockOptions = testGroup1.StockOptions
            };

            // Receives the ids of every group named exactly "Demo Group 3", which is usually one
            // id but more if names repeat.
            var testGroup2 = Products.FirstOrDefault(x => x.Name == "Group 3 | Store 2");
            var productSummary2 = new MobileProductSummary
            {
                ClientKey = testGroup2.ClientKey,
                ProductKey = testGroup2.ProductKey,
                ProductName = testGroup2.Name,
                ProductDesc = testGroup2.ShortDesc,
                FeaturedItem = testGroup2.Featured,
                ProductGroups = ProductGroups.Where(x => x.ProductGroupName == "Demo Group 3").Select(x => x.ProductGroupId).ToList(),
                Schools = testGroup2.AttachedSchoolKeys,
                Grades = testGroup2.AttachedGrades,
                Homerooms = testGroup2.AttachedHomerooms,
                DistrictWide = testGroup2.AllSchools,
                StockOptions = testGroup2.StockOptions
            };

            // Demo Group 4 is shared with the fourth test summary, so a product in that group
            // shows up through both test products.
            var testGroup3 = Products.FirstOrDefault(x => x.Name == "Group 4 | Store 3");
            var productSummary3 = new MobileProductSummary
            {
                ClientKey = testGroup3.ClientKey,
                ProductKey = testGroup3.ProductKey,
                ProductName = testGroup3.Name,
                ProductDesc = testGroup3.ShortDesc,
                FeaturedItem = testGroup3.Featured,
                ProductGroups = ProductGroups.Where(x => x.ProductGroupName == "Demo Group 4").Select(x => x.ProductGroupId).ToList(),
                Schools = testGroup3.AttachedSchoolKeys,
                Grades = testGroup3.AttachedGrades,
                Homerooms = testGroup3.AttachedHomerooms,
                DistrictWide = testGroup3.AllSchools,
                StockOptions = testGroup3.StockOptions
            };

            // Matches three group names. With one group per name, ProductGroups ends up with three
            // ids, and this summary overlaps the third test summary on Demo Group 4.
            var testGroup4 = Products.FirstOrDefault(x => x.Name == "Group 4, 5 & 6 | Store 3");
            var productSummary4 = new MobileProductSummary
            {
                ClientKey = testGroup4.ClientKey,
                ProductKey = testGroup4.ProductKey,
                ProductName = testGroup4.Name,
                ProductDesc = testGroup4.ShortDesc,
                FeaturedItem = testGroup4.Featured,
                ProductGroups = ProductGroups.Where(x => x.ProductGroupName == "Demo Group 4" || x.ProductGroupName == "Demo Group 5" || x.ProductGroupName == "Demo Group 6").Select(x => x.ProductGroupId).ToList(),
                Schools = testGroup4.AttachedSchoolKeys,
                Grades = testGroup4.AttachedGrades,
                Homerooms = testGroup4.AttachedHomerooms,
                DistrictWide = testGroup4.AllSchools,
                StockOptions = testGroup4.StockOptions
            };

            // Added after all category summaries, so with N entries in total these four take
            // SortOrder values N-3 through N.
            productSummaries.Add(productSummary1);
            productSummaries.Add(productSummary2);
            productSummaries.Add(productSummary3);
            productSummaries.Add(productSummary4);

            // List.ForEach visits the entries in list order. IndexOf returns the first position
            // whose entry equals p, so the first entry gets 1 and, in a list of 40, the last gets
            // 40. Each IndexOf call scans the list, so this pass grows with the square of the list
            // length.
            productSummaries.ForEach(p =>
            {
                p.SortOrder = productSummaries.IndexOf(p) + 1;
            });

            // Replaces the shared static list only after every SortOrder is set, so readers of
            // ProductSummaries never see it half-built from this method.
            ProductSummaries = productSummaries;
        }
    }
}
