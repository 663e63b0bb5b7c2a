/*
 * Pairs a product group's id with its display name, without serialization attributes.
 */
namespace SELROZO.Anywhere.Service.Common.Models
{
    public class MobileProductGroup
    {
        public string ProductGroupId { get; set; }
        public string ProductGroupName { get; set; }
    }
}
