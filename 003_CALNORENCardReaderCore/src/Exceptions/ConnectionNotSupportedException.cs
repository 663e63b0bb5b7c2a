using System;

using CALNOREN.Card.Reader.Core.Enums;

namespace CALNOREN.Card.Reader.Core.Exceptions
{
    /// <summary>
    /// Custom exception indicating that a connection is not supported for a specific device type.
    /// </summary>
    public class ConnectionNotSupportedException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionNotSupportedException"/> class.
        /// </summary>
        /// <param name="type">The device type.</param>
        /// <param name="connectionType">The connection type that is not supported.</param>
        public ConnectionNotSupportedException(DeviceType type, ConnectionType connectionType) : base($"Device {type} does not support connection {connectionType}")
        {
        }
    }
}
