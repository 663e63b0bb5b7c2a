/*
 * Reply A37 whose only own field, Text, is read as a string up to 0x1C or 0x03.
 */
using CALNOREN.Card.Reader.PAX.Client.Models.Common;
namespace CALNOREN.Card.Reader.PAX.Client.Models.Commands.Administration
{
    [TerminalCommand("A37")]
    public class InputTextResponse : ResponseCommand
    {
        [Field(1)]
        public string Text {
            get;
            set;
        }
    }
}
