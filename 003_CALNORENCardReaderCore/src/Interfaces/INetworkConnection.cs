namespace CALNOREN.Card.Reader.Core.Interfaces
{
    /// <summary>
    /// Represents a network connection.
    /// </summary>
    public interface INetworkConnection
    {
        /// <summary>
        /// Gets the IP address of the network connection.
        /// </summary>
        string IpAddress { get; }

        /// <summary>
        /// Gets the port number of the network connection.
        /// </summary>
        int Port { get; }
    }
}
