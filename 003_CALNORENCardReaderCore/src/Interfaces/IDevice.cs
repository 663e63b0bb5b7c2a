using CALNOREN.Card.Reader.Core.Enums;
using CALNOREN.Card.Reader.Core.Models;

namespace CALNOREN.Card.Reader.Core.Interfaces
{
    /// <summary>
    /// Represents a device.
    /// </summary>
    public interface IDevice
    {
        /// <summary>
        /// Gets the name of the device.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the state of the device.
        /// </summary>
        DeviceState State { get; }

        /// <summary>
        /// Gets the identifier of the device.
        /// </summary>
        string? Identifier { get; }

        /// <summary>
        /// Gets or sets the device information.
        /// </summary>
        DeviceInfo? DeviceInfo { get; set; }

        /// <summary>
        /// Gets the connection type of the device.
        /// </summary>
        ConnectionType ConnectionType{ get; }

        /// <summary>
        /// Gets the device type.
        /// </summary>
        DeviceType DeviceType { get; }
    }
}
