/*
 * JSON shape of one cart line; each property maps to a camelCase key through Newtonsoft
 * attributes, so renaming a property leaves the wire format unchanged.
 */
using Newtonsoft.Json;

namespace SELROZO.Anywhere.Models.Polymorph
{
    public class CartItem
    {
        [JsonProperty("id")]
        public string Id { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("quantity")]
        public int Quantity { get; set; }
        [JsonProperty("unitPrice")]
        public decimal UnitPrice { get; set; }
    }
}
