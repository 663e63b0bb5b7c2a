using CALNOREN.Card.Reader.Core.Interfaces;

namespace CALNOREN.Card.Reader.Core.Models
{
    /// <summary>
    /// Represents a network connection to a device.
    /// </summary>
    public class NetworkConnection : INetworkConnection
    {
        /// <summary>
        /// Gets or sets the IP address of the connection.
        /// </summary>
        public string IpAddress { get; set; }

        /// <summary>
        /// Gets or sets the port number of the connection.
        /// </summary>
        public int Port { get; set; }
    }
}
