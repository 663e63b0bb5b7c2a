/*
 * Pairs an error category with a free-text message; neither is validated.
 */
using CALNOREN.Card.Reader.Core.Enums;

namespace CALNOREN.Card.Reader.Core.Models
{
    public class ReaderError
    {
        public ErrorType ErrorType { get; set; }
        public string ErrorMessage { get; set; }
    }
}
