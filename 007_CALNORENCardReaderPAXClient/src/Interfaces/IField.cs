/*
 * Empty marker interface; AdditionalInformation is one type implementing it.
 */
namespace CALNOREN.Card.Reader.PAX.Client.Interfaces
{
    public interface IField
    {
    }
}
