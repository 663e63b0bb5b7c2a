/*
 * Reply A07 with one int, ButtonNumber, parsed by ReadInteger; it stays 0 if the frame ends first.
 */
using CALNOREN.Card.Reader.PAX.Client.Models.Common;
namespace CALNOREN.Card.Reader.PAX.Client.Models.Commands.Administration
{
    [TerminalCommand("A07")]
    public class ShowDialogResponse : ResponseCommand
    {
        [Field(1)]
        public int ButtonNumber
        {
            get;
            set;
        }
    }
}
