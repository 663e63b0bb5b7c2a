/*
 * Fills the shared DemoData.ProductGroups list with demo groups: seven literal groups named Demo
 * Group 1 to 7, each with an id from GenerateRandomString(8), then nine category groups built by
 * GenerateProductGroups. The list ends with sixteen entries.
 */
using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Service
{
    public static partial class DemoData
    {
        /// <summary>
        /// Being private, this is reached only from elsewhere in the partial DemoData class, and
        /// each call rebuilds the list from scratch.
        /// </summary>
        private static void SetupProductGroups()
        {

            // Assigning a new list drops any earlier groups and ids, and it must run before the
            // Add calls below, which extend this list.
            ProductGroups = new()
            {
                new()
                {
                    // Only the name is fixed here; the id is whatever GenerateRandomString(8)
                    // returns at setup time.
                    ProductGroupId = GenerateRandomString(8),
                    ProductGroupName = "Demo Group 1"
                },
                new()
                {
                    ProductGroupId = GenerateRandomString(8),
                    ProductGroupName = "Demo Group 2"
                },
                new()
                {
                    ProductGroupId = GenerateRandomString(8),
                    ProductGroupName = "Demo Group 3"
                },
                new()
                {
                    ProductGroupId = GenerateRandomString(8),
                    ProductGroupName = "Demo Group 4"
                },
                new()
                {
                    ProductGroupId = GenerateRandomString(8),
                    ProductGroupName = "Demo Group 5"
                },
                new()
                {
                    ProductGroupId = GenerateRandomString(8),
                    ProductGroupName = "Demo Group 6"
                },
                new()
                {
                    ProductGroupId = GenerateRandomString(8),
                    ProductGroupName = "Demo Group 7"
                }
            };

            // Each call appends one element after the seven literal groups, in the order listed,
            // so Drinks is the eighth entry and Field Trip the sixteenth.
            ProductGroups.Add(GenerateProductGroups("Drinks"));
            ProductGroups.Add(GenerateProductGroups("Food"));
            ProductGroups.Add(GenerateProductGroups("Shirts"));
            ProductGroups.Add(GenerateProductGroups("Hats"));
            ProductGroups.Add(GenerateProductGroups("Hands"));
            ProductGroups.Add(GenerateProductGroups("Track"));
            ProductGroups.Add(GenerateProductGroups("Gymnastics"));
            ProductGroups.Add(GenerateProductGroups("Donations"));
            ProductGroups.Add(GenerateProductGroups("Field Trip"));
        }
    }
}
