/*
 * Response fields describing a failure; a new instance starts with FailureType.None, a null
 * message and Retryable false.
 */
using SELROZO.Anywhere.Service.Common.Enums;

namespace SELROZO.Anywhere.Service.Common.Models
{
    public class AggregatableResponse
    {
        public AggregatableResponse()
        {
            FailureType = FailureType.None;
        }

        public FailureType FailureType { get; set; }

        public string FailureMessage { get; set; }

        public bool Retryable { get; set; }
    }
}
