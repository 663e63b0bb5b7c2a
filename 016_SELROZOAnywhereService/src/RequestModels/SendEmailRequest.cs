/*
 * Asks for an order group's receipt to be sent, with EmailAddress, PhoneNumber and TerminalReceipt
 * as fields.
 */
using CALNOREN.JsonService.Client;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace SELROZO.Anywhere.Service.RequestModels
{
    [Route("mobilepay/3.0/orders/by-groupid/{OrderGroupID}/receipt")]
    public class SendEmailRequest : IReturn<JsonEmpty>
    {
        public string EmailAddress { get; set; }

        [DataMember(Name = "phoneNumber")]
        public string PhoneNumber { get; set; }

        [DataMember(Name = "terminalReceipt")]
        public string TerminalReceipt { get; set; }

        /// <summary>
        /// Fills the {OrderGroupID} route segment and is left out of the JSON body.
        /// </summary>
        [JsonIgnore]
        public string OrderGroupID { get; set; }
    }
}
