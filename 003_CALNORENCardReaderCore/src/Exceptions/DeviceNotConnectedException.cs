using System;

namespace CALNOREN.Card.Reader.Core.Exceptions
{
    /// <summary>
    /// Custom exception indicating that the device is not connected.
    /// </summary>
    public class DeviceNotConnectedException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceNotConnectedException"/> class.
        /// </summary>
        public DeviceNotConnectedException() : base("Device not connected")
        {
        }
    }
}
