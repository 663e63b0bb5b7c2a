/*
 * Command A12 request with no fields; its attribute names ClearMessageResponse as the reply.
 */
using CALNOREN.Card.Reader.PAX.Client.Models.Common;
namespace CALNOREN.Card.Reader.PAX.Client.Models.Commands.Administration
{
    [TerminalCommand("A12", typeof(ClearMessageResponse))]
    public class ClearMessageRequest : TerminalCommand
    {
    }
}
