/*
 * Exposes a verification outcome plus a title and content pair for it.
 */
using static SELROZO.Anywhere.Common.VerificationResult;

namespace SELROZO.Anywhere.Common
{
    public interface IOut
    {
        VerificationResult ResultType { get; }
        (string title, string content) Result { get; }
    }
}
