/*
 * Reply A11, with no fields beyond those inherited from ResponseCommand.
 */
using CALNOREN.Card.Reader.PAX.Client.Models.Common;
namespace CALNOREN.Card.Reader.PAX.Client.Models.Commands.Administration
{
    [TerminalCommand("A11")]
    public class ShowMessageResponse : ResponseCommand
    {
    }
}
