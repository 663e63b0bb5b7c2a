using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using CALNOREN.Card.Reader.Core.Enums;
using CALNOREN.Card.Reader.Core.Models;

namespace CALNOREN.Card.Reader.Core.Interfaces
{
    /// <summary>
    /// Represents an EMV (Europay, Mastercard, and Visa) provider.
    /// </summary>
    public interface IEmvProvider
    {
        /// <summary>
        /// Occurs when an EMV transaction is successfully processed.
        /// </summary>
        /// <value>
        /// The event handler for the OnEmv event.
        /// </value>
        event Action<EmvData> OnEmv;

        /// <summary>
        /// Occurs when an application is requested.
        /// </summary>
        Action<IEnumerable<ApplicationIdentifier>?>? OnApplicationRequest { get; set; }

        /// <summary>
        /// Set the selected application.
        /// </summary>
        void SelecteApplication(ApplicationIdentifier identifier);

        /// <summary>
        /// Occurs when a contactless card is detected (Dip/Tap).
        /// </summary>
        Action<ContactlessType>? OnDipTapDetected { get; set; }


        /// <summary>
        /// Processes the EMV result.
        /// </summary>
        /// <param name="tlv">The TLV result of the EMV transaction.</param>
        Task<TransactionResult> EmvProcessOnlineResult(string tlv);


        /// <summary>
        /// Encodes the specified dictionary to TLV.
        /// </summary>
        /// <param name="dict">Dictionary containing data to be encoded in TLV.</param>
        /// <returns>Encoded TLV string.</returns>
        string EncodeTlv(IDictionary<string, string> dict);


        /// <summary>
        /// Occurs when a reversal in card transaction executed.
        /// </summary>
        Action<string>? OnReversal { get; set; }
        

        /// <summary>
        /// Decodes TLV string to a dictionary.
        /// </summary>
        /// <param name="tlv">TLV string.</param>
        /// <returns>Dictionary representation of the decoded TLV string.</returns>
        IDictionary<string, string> DecodeTlv(string tlv);
    }
}
