/*
 * Reply A01 describing the terminal: four identity strings, then two screen-size ints, read in
 * Field index order.
 */
using CALNOREN.Card.Reader.PAX.Client.Models.Common;
using CALNOREN.Card.Reader.PAX.Client.Models.Commands.Transaction.Fields;
namespace CALNOREN.Card.Reader.PAX.Client.Models.Commands.Administration
{
    [TerminalCommand("A01")]
    public class InitializeResponse : ResponseCommand
    {
        [Field(1)]
        public string SerialNumber { get; set; }
        [Field(2)]
        public string ModelName { get; set; }
        [Field(3)]
        public string OSVersion { get; set; }
        [Field(4)]
        public string MACAddress { get; set; }
        /// <summary>
        /// The two int fields are parsed with ReadInteger and stay 0 if the frame ends before them.
        /// </summary>
        [Field(5)]
        public int LinesPerScreen { get; set; }
        [Field(6)]
        public int CharactersPerLine { get; set; }
        /// <summary>
        /// Shows only the response code, message and serial number, not the other fields.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[InitializeResponse: ResponseCode={0}, ResponseMessage={1}, SerialNumber={2}]", ResponseCode, ResponseMessage, SerialNumber);
        }
    }
}
