/*
 * An empty transaction command field, typed only by IField.
 */
using CALNOREN.Card.Reader.PAX.Client.Interfaces;
namespace CALNOREN.Card.Reader.PAX.Client.Models.Commands.Transaction.Fields
{
    public class AdditionalInformation : IField
    {
    }
}
