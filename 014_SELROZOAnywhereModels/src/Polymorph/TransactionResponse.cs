/*
 * Transaction reply read from the JSON keys id and status; Status stays a raw string.
 */
using Newtonsoft.Json;

namespace SELROZO.Anywhere.Models.Polymorph
{
    public class TransactionResponse
    {
        [JsonProperty("id")]
        public string Id { get; set; }
        [JsonProperty("status")]
        public string Status { get; set; }
    }
}
