/*
 * Command A06 sends a title and up to four button labels, answered by ShowDialogResponse.
 */
using CALNOREN.Card.Reader.PAX.Client.Models.Common;
namespace CALNOREN.Card.Reader.PAX.Client.Models.Commands.Administration
{
    [TerminalCommand("A06", typeof(ShowDialogResponse))]
    public class ShowDialogRequest : TerminalCommand
    {
        [Field(1)]
        public string Title
        {
            get;
            set;
        }
        // 0x1C (field separator)
        [Field(2)]
        public string Button1
        {
            // Buttons keep fixed positions: Button3 stays at index 4 even when Button2 is empty,
            // because an empty string still takes its own slot.
            get;
            set;
        }
        // 0x1C (field separator)
        [Field(3)]
        public string Button2
        {
            get;
            set;
        }
        // 0x1C (field separator)
        [Field(4)]
        public string Button3
        {
            get;
            set;
        }
        // 0x1C (field separator)
        [Field(5)]
        public string Button4
        {
            get;
            set;
        }
    }
}
