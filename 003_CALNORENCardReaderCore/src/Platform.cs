using System;
using System.Threading;

using CALNOREN.Card.Reader.Core.Interfaces;

namespace CALNOREN.Card.Reader
{
    /// <summary>
    /// The card reader library's platform: its permissions, debug switch and reference numbers.
    /// </summary>
    public static class Platform
    {
        private static int _sequence;

        /// <summary>
        /// Gets or sets the platform's permissions, set by the platform at its start.
        /// </summary>
        public static IPermissions Permissions { get; set; }

        public static bool DebugEnabled { get; set; }

        /// <summary>
        /// Generates a unique reference number for a transaction.
        /// </summary>
        public static string GenerateReferenceNumber()
        {
            return $"{DateTime.Now:yyMMddHHmmss}{Interlocked.Increment(ref _sequence) % 1000:D3}";
        }
    }
}
