/*
 * Result of an MFA step with a request id and app token; Errors starts as an empty list and the
 * strings start null.
 */
using SELROZO.Anywhere.Models;
using System.Collections.Generic;

namespace SELROZO.Anywhere.Service.Common.Models

{
    public class MfaResponse
    {
        public string Result { get; set; }
        public string RequestId { get; set; }
        public string AppToken { get; set; }
        public IList<string> Errors { get; set; } = new List<string>();
    }
    
}
