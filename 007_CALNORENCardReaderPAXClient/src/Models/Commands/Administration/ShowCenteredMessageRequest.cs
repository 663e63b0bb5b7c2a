/*
 * Command A24 sends a title, two message strings and an int Timeout, answered by
 * ShowCenteredMessageResponse. The Timeout is written as decimal text.
 */
using CALNOREN.Card.Reader.PAX.Client.Models.Common;
namespace CALNOREN.Card.Reader.PAX.Client.Models.Commands.Administration
{
    [TerminalCommand("A24", typeof(ShowCenteredMessageResponse))]
    public class ShowCenteredMessageRequest : TerminalCommand
    {
        [Field(1)]
        public string Title
        {
            get;
            set;
        }
        [Field(2)]
        public string Message1
        {
            get;
            set;
        }
        [Field(3)]
        public string Message2
        {
            get;
            set;
        }
        [Field(4)]
        public int Timeout
        {
            get;
            set;
        }
    }
}
