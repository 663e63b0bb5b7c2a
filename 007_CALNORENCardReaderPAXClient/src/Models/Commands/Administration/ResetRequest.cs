/*
 * Command A16 request with no fields, answered by ResetResponse.
 */
using CALNOREN.Card.Reader.PAX.Client.Models.Common;
namespace CALNOREN.Card.Reader.PAX.Client.Models.Commands.Administration
{
    [TerminalCommand("A16", typeof(ResetResponse))]
    public class ResetRequest : TerminalCommand
    {
    }
}
