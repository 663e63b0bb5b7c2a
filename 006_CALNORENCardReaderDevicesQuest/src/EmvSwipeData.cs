/*
 * Extends the core swipe record with the cardholder verification method and the raw receipt text,
 * and renders all of its fields as labelled lines. Each label is written as "[Name]: value"
 * followed by a line break.
 */
using System.Text;
using CALNOREN.Card.Reader.Core.Models;
using CALNOREN.Card.Reader.Devices.Quest.Enums;

namespace CALNOREN.Card.Reader.Devices.Quest;

public class EmvSwipeData : SwipeData
{
    public CardholderVerificationMethod CardholderVerificationMethod { get; set; }

    public string? Receipt { get; set; }

    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("[CardHolderName]: ");
        // A null string property is written as an empty value, so its label line still appears and
        // the output always has the same eleven lines in the same order.
        sb.Append((string?)CardHolderName ?? "");
        sb.AppendLine("");
        sb.Append("[ExpiryDate]: ");
        sb.Append((string?)ExpiryDate ?? "");
        sb.AppendLine("");
        sb.Append("[GatewayTxnId]: ");
        sb.Append((string?)GatewayTxnId ?? "");
        sb.AppendLine("");
        sb.Append("[CardType]: ");
        // Enum values are written by name through interpolation.
        sb.Append($"{CardType}");
        sb.AppendLine("");
        sb.Append("[AuthCode]: ");
        sb.Append((string?)AuthCode ?? "");
        sb.AppendLine("");
        sb.Append("[AID]: ");
        sb.Append((string?)AID ?? "");
        sb.AppendLine("");
        sb.Append("[ApplicationLabel]: ");
        sb.Append((string?)ApplicationLabel ?? "");
        sb.AppendLine("");
        sb.Append("[TC]: ");
        sb.Append((string?)TC ?? "");
        sb.AppendLine("");
        sb.Append("[EntryType]: ");
        sb.Append($"{EntryType}");
        sb.AppendLine("");
        sb.Append("[CardholderVerificationMethod]: ");
        sb.Append($"{CardholderVerificationMethod}");
        sb.AppendLine("");
        sb.Append("[Receipt]: ");
        sb.Append((string?)Receipt ?? "");
        sb.AppendLine("");

        return sb.ToString().TrimEnd(',');
    }

}
