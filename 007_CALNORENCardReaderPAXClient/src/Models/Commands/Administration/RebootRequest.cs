/*
 * Command A26 request with no fields, answered by RebootResponse.
 */
using CALNOREN.Card.Reader.PAX.Client.Models.Common;
namespace CALNOREN.Card.Reader.PAX.Client.Models.Commands.Administration
{
    [TerminalCommand("A26", typeof(RebootResponse))]
    public class RebootRequest : TerminalCommand
    {
    }
}
