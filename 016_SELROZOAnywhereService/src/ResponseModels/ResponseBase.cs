/*
 * Common envelope for service replies: integer result, message, error list and paging metadata,
 * with Errors and Metadata pre-filled so neither starts null.
 */
using SELROZO.Anywhere.Service.Common.Models;
using System.Collections.Generic;


namespace SELROZO.Anywhere.Service.ResponseModels
{
    public class ResponseBase : AggregatableResponse
    {
        public int Result { get; set; }

        public string Message { get; set; }

        public IEnumerable<string> Errors { get; set; } = new List<string>();

        public virtual MobileMetadata Metadata { get; set; } = new MobileMetadata();
    }
}
