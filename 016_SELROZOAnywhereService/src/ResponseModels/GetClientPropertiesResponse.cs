/*
 * Standalone reply with an integer result, message, type and a list of shift users; it does not
 * derive from ResponseBase, so it has no Errors or Metadata.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Service.ResponseModels
{
    public class GetClientPropertiesResponse
    {
        [DataMember]
        public int Result { get; set; }
        [DataMember]
        public string Message { get; set; }
        [DataMember]
        public string Type { get; set; }
        [DataMember]
        public IList<MobileShiftUser> Items { get; set; }
    }
}
