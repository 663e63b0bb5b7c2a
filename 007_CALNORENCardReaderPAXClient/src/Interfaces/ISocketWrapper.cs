/*
 * Disposable connection that connects to an address and port, reports its state, and exposes the
 * Stream for reads and writes.
 */
using System;
using System.IO;

namespace CALNOREN.Card.Reader.PAX.Client.Interfaces
{
    public interface ISocketWrapper : IDisposable
    {
        string RemoteAddress { get; }
        int RemotePort { get; }
        bool Connected { get; }

        void Connect(string address, int port);
        
        Stream GetStream();
    }
}
