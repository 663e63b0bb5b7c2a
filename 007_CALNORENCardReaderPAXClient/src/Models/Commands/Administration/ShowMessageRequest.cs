/*
 * Command A10 sends one string, DisplayMessage, as its only own field, and names
 * ShowMessageResponse as the reply.
 */
using CALNOREN.Card.Reader.PAX.Client.Models.Common;
namespace CALNOREN.Card.Reader.PAX.Client.Models.Commands.Administration
{
    [TerminalCommand("A10", typeof(ShowMessageResponse))]
    public class ShowMessageRequest : TerminalCommand
    {
        [Field(1)]
        public string DisplayMessage
        {
            get;
            set;
        }
    }
}
