using System;

namespace CALNOREN.Card.Reader.Core.Exceptions
{
    /// <summary>
    /// Custom exception indicating that bluetooth permission is required.
    /// </summary>
    public class BluetoothPermissionRequiredException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BluetoothPermissionRequiredException"/> class.
        /// </summary>
        public BluetoothPermissionRequiredException() : base("Bluetooth permission is required")
        {
        }
    }
}
