/*
 * Carries the result of a card read from the PAX terminal as SwipeData plus the cardholder
 * verification method, and renders it as a readable multi-line dump. PAXReaderProvider fills one
 * after a successful credit sale and passes it to OnSwipe.
 */
using CALNOREN.Card.Reader.Core.Models;
using CALNOREN.Card.Reader.PAX.Client.Enums;
using System;
using System.Linq;
using System.Text;
using CALNOREN.Card.Reader.Core.Enums;

namespace CALNOREN.Card.Reader.Devices.PAX
{
    public class EmvSwipeData : SwipeData
    {
        /// <summary>
        /// Copied unchanged from the terminal's credit sale response and printed last by ToString.
        /// </summary>
        public CardholderVerificationMethod CardholderVerificationMethod { get; set; }

        /// <summary>
        /// Builds one "[Field]: value" line per field in a fixed order. Null strings print as
        /// empty, and enums go through string.Format so their names appear.
        /// </summary>
        public override string ToString()
        {
            var strBuilder = new StringBuilder();

            strBuilder.Append("[CardHolderName]: ");
            strBuilder.Append(CardHolderName ?? "");
            strBuilder.AppendLine();

            strBuilder.Append("[ExpiryDate]: ");
            strBuilder.Append(ExpiryDate ?? "");
            strBuilder.AppendLine();

            strBuilder.Append("[GatewayTxnId]: ");
            strBuilder.Append(GatewayTxnId ?? "");
            strBuilder.AppendLine();

            strBuilder.Append("[CardType]: ");
            strBuilder.Append(string.Format("{0}", CardType));
            strBuilder.AppendLine();

            strBuilder.Append("[AuthCode]: ");
            strBuilder.Append(AuthCode ?? "");
            strBuilder.AppendLine();

            strBuilder.Append("[AID]: ");
            strBuilder.Append(AID ?? "");
            strBuilder.AppendLine();

            strBuilder.Append("[ApplicationLabel]: ");
            strBuilder.Append(ApplicationLabel ?? "");
            strBuilder.AppendLine();

            strBuilder.Append("[TC]: ");
            strBuilder.Append(TC ?? "");
            strBuilder.AppendLine();

            strBuilder.Append("[EntryType]: ");
            strBuilder.Append(string.Format("{0}", EntryType));
            strBuilder.AppendLine();

            strBuilder.Append("[CardholderVerificationMethod]: ");
            strBuilder.Append(string.Format("{0}", CardholderVerificationMethod));
            strBuilder.AppendLine();
            // Each line, including the last, ends with the newline written by AppendLine.
            return strBuilder.ToString().TrimEnd(',');
        }
    }
}
