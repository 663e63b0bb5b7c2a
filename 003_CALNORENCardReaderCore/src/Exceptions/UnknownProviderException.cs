using System;

namespace CALNOREN.Card.Reader.Core.Exceptions
{
    /// <summary>
    /// Custom exception indicating that the reader provider type is unknown.
    /// </summary>
    public class UnknownProviderException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UnknownProviderException"/> class.
        /// </summary>
        public UnknownProviderException() : base("Unknown reader provider type")
        {
        }
    }
}
