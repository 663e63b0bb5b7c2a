/*
 * Abstract envelope for feature-flag replies, holding a result code string and a message, separate
 * from ResponseBase.
 */
using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Service.ResponseModels
{
    public abstract class FeatureFlagResponseBase
    {
        public string ResultCode { get; set; }

        public string Message { get; set; }

        protected FeatureFlagResponseBase()
        {
        }
    }
}
