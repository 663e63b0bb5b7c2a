using System;

namespace CALNOREN.Card.Reader.Core.Exceptions
{
    /// <summary>
    /// Custom exception indicating that the device failed to connect.
    /// </summary>
    public class FailedToConnectException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FailedToConnectException"/> class.
        /// </summary>
        public FailedToConnectException() : base("Failed to connect to device")
        {
        }

        public FailedToConnectException(string connectionType) : base("Failed to connect to " + connectionType + " device")
        {
        }
    }
}
