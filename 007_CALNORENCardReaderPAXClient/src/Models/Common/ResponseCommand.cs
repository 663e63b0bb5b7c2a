/*
 * Base for terminal replies that adds status, response code and response message, at negative
 * Field indices, to the inherited command and version.
 */
using CALNOREN.Card.Reader.PAX.Client.Extensions;

namespace CALNOREN.Card.Reader.PAX.Client.Models.Common
{
    public class ResponseCommand : TerminalCommand
    {
        [Field(-5)]
        public string Status { get; set; }

        [Field(-2)]
        public string ResponseCode { get; set; }

        [Field(-1)]
        public string ResponseMessage { get; set; }
    }

}
