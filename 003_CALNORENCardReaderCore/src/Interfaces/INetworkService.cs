using System.Threading.Tasks;

namespace CALNOREN.Card.Reader.Core.Interfaces
{
    /// <summary>
    /// Represents a network service for establishing and managing network connections.
    /// </summary>
    public interface INetworkService
    {
        /// <summary>
        /// Connects to the specified IP address and port.
        /// </summary>
        /// <param name="ipAddress">The IP address to connect to.</param>
        /// <param name="port">The port to connect to.</param>
        /// <returns>A task representing the asynchronous operation. The task result will be <c>true</c> if the connection is successful; otherwise, <c>false</c>.</returns>
        Task<bool> Connect(string ipAddress, int port);

        /// <summary>
        /// Attempts to reconnect to the last connected network.
        /// </summary>
        /// <returns>A task representing the asynchronous operation. The task result will be <c>true</c> if the reconnection is successful; otherwise, <c>false</c>.</returns>
        Task<bool> Reconnect();

        /// <summary>
        /// Gets the current network connection.
        /// </summary>
        INetworkConnection? CurrentConnection { get; }
    }
}
