/*
 * Reply A13, with no fields beyond those inherited from ResponseCommand.
 */
using CALNOREN.Card.Reader.PAX.Client.Models.Common;
namespace CALNOREN.Card.Reader.PAX.Client.Models.Commands.Administration
{
    [TerminalCommand("A13")]
    public class ClearMessageResponse : ResponseCommand
    {
    }
}
