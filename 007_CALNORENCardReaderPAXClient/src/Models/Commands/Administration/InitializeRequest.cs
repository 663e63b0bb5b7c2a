/*
 * Command A00 request with no fields, answered by InitializeResponse.
 */
using CALNOREN.Card.Reader.PAX.Client.Models.Common;
namespace CALNOREN.Card.Reader.PAX.Client.Models.Commands.Administration
{
    [TerminalCommand("A00", typeof(InitializeResponse))]
    public class InitializeRequest : TerminalCommand
    {
    }
}
