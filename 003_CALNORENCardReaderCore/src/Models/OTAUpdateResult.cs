using CALNOREN.Card.Reader.Core.Enums;

namespace CALNOREN.Card.Reader.Core.Models
{
    /// <summary>
    /// Represents the result of an Over-The-Air (OTA) update.
    /// </summary>
    public class OTAUpdateResult
    {
        /// <summary>
        /// The result of the OTA update operation.
        /// </summary>
        public OTAResult Success { get; set; }

        /// <summary>
        /// Additional error information, if any, related to the OTA update operation.
        /// </summary>
        public string? Error { get; set; }
    }
}
