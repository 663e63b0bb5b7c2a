/*
 * Carries the card data from an EMV read, as delivered through IEmvProvider.OnEmv, and renders a
 * short text summary of it.
 */
using System.Text;

using CALNOREN.Card.Reader.Core.Enums;

namespace CALNOREN.Card.Reader.Core.Models
{
    public class EmvData
    {
        public EntryType EntryType { get; set; }
        public CardType CardType { get; set; }
        public string? Ksn { get; set; }
        public string? TagValues { get; set; }
        public int ExpiryMonth { get; set; }
        public int ExpiryYear { get; set; }
        public string? TrackDataMethod { get; set; }
        public string? EncryptedTrackData { get; set; }
        public string? EncryptedDataVersion { get; set; }
        public string? AccountNumberLastFour { get; set; }
        public string? EncryptedTrackNumber { get; set; }
        public string? ApplicationLabel { get; set; }
        public string? ApplicationIdentifier { get; set; }
        public string? ApplicationCryptogram { get; set; }

        /// <summary>
        /// Prints only entry type, card type, KSN, expiry month and year and application label, one
        /// per line; tag values, encrypted fields and account digits are left out. A null string
        /// appends nothing, leaving just its label, and the last line has no trailing line break.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new();
            sb.Append("[EntryType]: ");
            sb.Append(string.Format("{0}", this.EntryType));
            sb.AppendLine("");
            sb.Append("[CardType]: ");
            sb.Append(string.Format("{0}", this.CardType));
            sb.AppendLine("");
            sb.Append("[Ksn]: ");
            sb.Append(this.Ksn);
            sb.AppendLine("");
            sb.Append("[ExpiryMonth]: ");
            // Unset expiry fields print as 0.
            sb.Append(string.Format("{0}", this.ExpiryMonth));
            sb.AppendLine("");
            sb.Append("[ExpiryYear]: ");
            sb.Append(string.Format("{0}", this.ExpiryYear));
            sb.AppendLine("");
            sb.Append("[ApplicationLabel]: ");
            sb.Append(this.ApplicationLabel);
            return sb.ToString();
        }
    }

}
