/*
 * Command A36 requests text input at the terminal and is answered by InputTextResponse. Its int
 * fields are written as the decimal text of ToString, in Field index order.
 */
using CALNOREN.Card.Reader.PAX.Client.Models.Common;
namespace CALNOREN.Card.Reader.PAX.Client.Models.Commands.Administration
{
    [TerminalCommand("A36", typeof(InputTextResponse))]
    public class InputTextRequest : TerminalCommand
    {
        [Field(1)]
        public string Title
        {
            get;
            set;
        }
        [Field(2)]
        public int InputType
        {
            get;
            set;
        }
        [Field(3)]
        public int MinLength
        {
            get;
            set;
        }
        /// <summary>
        /// MinLength and MaxLength are sent as given; nothing here compares them.
        /// </summary>
        [Field(4)]
        public int MaxLength
        {
            get;
            set;
        }
        [Field(5)]
        public string DefaultValue
        {
            get;
            set;
        }
        [Field(6)]
        public int Timeout
        {
            get;
            set;
        }
    }
}
