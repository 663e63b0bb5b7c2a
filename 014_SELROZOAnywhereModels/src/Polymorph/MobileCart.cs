/*
 * Cart holding an array of lines whose fields are all strings, so Quantity and UnitPrice need
 * parsing before numeric use.
 */
namespace SELROZO.Anywhere.Models.Polymorph
{
    public class MobileCart
    {
        public MobileCartItem[] CartItems { get; set; }
    }
    /// <summary>
    /// Having no JsonProperty attributes, its serialized names follow the property names under
    /// default settings.
    /// </summary>
    public class MobileCartItem
    {
        public string ItemId { get; set; }
        public string ItemName { get; set; }
        public string Quantity { get; set; }
        public string UnitPrice { get; set; }
    }
}
