/*
 * Reply A25, with no fields beyond those inherited from ResponseCommand.
 */
using CALNOREN.Card.Reader.PAX.Client.Models.Common;
namespace CALNOREN.Card.Reader.PAX.Client.Models.Commands.Administration
{
    [TerminalCommand("A25")]
    public class ShowCenteredMessageResponse : ResponseCommand
    {
    }
}
