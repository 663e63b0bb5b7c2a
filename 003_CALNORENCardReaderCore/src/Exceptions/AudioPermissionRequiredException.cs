using System;

namespace CALNOREN.Card.Reader.Core.Exceptions
{
    /// <summary>
    /// Custom exception indicating that audio permission is required.
    /// </summary>
    public class AudioPermissionRequiredException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AudioPermissionRequiredException"/> class.
        /// </summary>
        public AudioPermissionRequiredException() : base("Audio permission is required")
        {
        }
    }
}
