/*
 * Renders bytes as text: printable ASCII 32 to 126 appears as itself, and any other byte appears
 * as two hex digits in brackets, e.g. STX as [02].
 */
using System.Linq;
using System.Text;

namespace CALNOREN.Card.Reader.PAX.Client.Extensions
{
    public static class StringExtensions
    {
        public static string ToEncodedString(this byte[] bytes)
        {
            var result = new StringBuilder();
            foreach (var b in bytes)
            {
                if (b >= 32 && b < 127)
                    result.Append((char)b);
                else
                    result.Append(string.Format("[{0:x2}]", b));
            }
            return result.ToString();
        }
    }
}
