/*
 * Parses hex into bytes two characters at a time; "0A1B" yields 0x0A, 0x1B, and odd length throws.
 */
using System;
using System.Linq;

namespace CALNOREN.Card.Reader.Core.Helpers
{
    public static class StringExtensions
    {
        public static byte[] HexToBytes(string hexString)
        {
            return Enumerable.Range(0, hexString.Length)
                     .Where(x => x % 2 == 0)
                     .Select(x => Convert.ToByte(hexString.Substring(x, 2), 16))
                     .ToArray();
        }
    }
}
