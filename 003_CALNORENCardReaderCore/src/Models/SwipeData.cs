/*
 * Holds the fields of a card read, from masked number and tracks through gateway and EMV details,
 * and formats every property as a labelled line.
 */
using System.Text;

using CALNOREN.Card.Reader.Core.Enums;

namespace CALNOREN.Card.Reader.Core.Models
{
    public class SwipeData
    {
        public string? FormatId { get; set; }
        /// <summary>
        /// CreditCardHelper.GetCardType can classify a value like this, masked 'F' digits included,
        /// but nothing here sets CardType from it.
        /// </summary>
        public string? MaskedPan { get; set; }
        public string? PanLastFour { get; set; }
        public CardType CardType { get; set; }
        public string? ExpiryDate { get; set; }
        public string? Ksn { get; set; }
        public string? CardHolderName { get; set; }
        /// <summary>
        /// Track lengths are stored apart from EncodedTracks and are not checked against it.
        /// </summary>
        public int Track1Length { get; set; }
        public int Track2Length { get; set; }
        public string? EncodedTracks { get; set; }
        public string? Ktb { get; set; }
        public string? GatewayTxnId { get; set; }
        public string? AuthCode { get; set; }
        public string? AID { get; set; }
        public string? ApplicationLabel { get; set; }
        public string? TC { get; set; }
        public EntryType EntryType { get; set; }
        public string? EncryptedDataVersion { get; set; }
        /// <summary>
        /// A string, not the EmvChipCondition enum; the enum's Description texts are not applied
        /// here.
        /// </summary>
        public string? EmvChipCondition {get; set;}

        /// <summary>
        /// Prints all nineteen properties as "[Name]: value" lines in an order that differs from
        /// the declarations: EncodedTracks precedes the track lengths and EmvChipCondition precedes
        /// EncryptedDataVersion.
        /// </summary>
        public override string ToString()
        {

            StringBuilder sb = new();
            sb.Append("[FormatId]: ");
            sb.Append(this.FormatId);
            sb.AppendLine("");
            // The masked number and cardholder name are written exactly as stored; a null value
            // shows only the label.
            sb.Append("[MaskedPan]: ");
            sb.Append(this.MaskedPan);
            sb.AppendLine("");
            sb.Append("[PanLastFour]: ");
            sb.Append(this.PanLastFour);
            sb.AppendLine("");
            sb.Append("[CardType]: ");
            sb.Append(string.Format("{0}", this.CardType));
            sb.AppendLine("");
            sb.Append("[ExpiryDate]: ");
            sb.Append(this.ExpiryDate);
            sb.AppendLine("");
            sb.Append("[Ksn]: ");
            sb.Append(this.Ksn);
            sb.AppendLine("");
            sb.Append("[CardHolderName]: ");
            sb.Append(this.CardHolderName);
            sb.AppendLine("");
            sb.Append("[EncodedTracks]: ");
            sb.Append(this.EncodedTracks);
            sb.AppendLine("");
            sb.Append("[Track1Length]: ");
            // Integers use default formatting, so an unset length prints as 0.
            sb.Append(string.Format("{0}", this.Track1Length));
            sb.AppendLine("");
            sb.Append("[Track2Length]: ");
            sb.Append(string.Format("{0}", this.Track2Length));
            sb.AppendLine("");
            sb.Append("[Ktb]: ");
            sb.Append(this.Ktb);
            sb.AppendLine("");
            sb.Append("[GatewayTxnId]: ");
            sb.Append(this.GatewayTxnId);
            sb.AppendLine("");
            sb.Append("[AuthCode]: ");
            sb.Append(this.AuthCode);
            sb.AppendLine("");
            sb.Append("[AID]: ");
            sb.Append(this.AID);
            sb.AppendLine("");
            sb.Append("[ApplicationLabel]: ");
            sb.Append(this.ApplicationLabel);
            sb.AppendLine("");
            sb.Append("[TC]: ");
            sb.Append(this.TC);
            sb.AppendLine("");
            sb.Append("[EntryType]: ");
            sb.Append(string.Format("{0}", this.EntryType));
            sb.AppendLine("");
            sb.Append("[EmvChipCondition]: ");
            sb.Append(this.EmvChipCondition);
            sb.AppendLine("");
            sb.Append("[EncryptedDataVersion]: ");
            sb.Append(this.EncryptedDataVersion);

            // Unlike EmvData.ToString, the last line also ends with a line break.
            sb.AppendLine("");

            return sb.ToString().TrimEnd(',');
        }
    }

}
