/*
 * Reply A05, with no fields beyond those inherited from ResponseCommand.
 */
using CALNOREN.Card.Reader.PAX.Client.Models.Common;
namespace CALNOREN.Card.Reader.PAX.Client.Models.Commands.Administration
{
    [TerminalCommand("A05")]
    public class SetVariableResponse : ResponseCommand
    {
    }
}
