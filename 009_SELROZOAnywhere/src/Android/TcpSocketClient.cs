/*
 * Wraps a TcpClient behind ISocketWrapper for the card reader client. Connect waits at most four
 * seconds for a connection. Disconnect closes the current client and creates a new one, so the
 * same wrapper can connect again. GetStream and the remote address properties always read
 * whichever client is current.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.IO;
using CALNOREN.Card.Reader.PAX.Client.Interfaces;
using CALNOREN.Card.Reader.PAX.Client;

namespace SELROZO.Anywhere.Android
{
    public class TcpSocketClient : ISocketWrapper, IDisposable
    {
        TcpClient _backingTcpClient;

        public TcpSocketClient()
        {
            _backingTcpClient = new TcpClient();
        }

        public bool Connected => _backingTcpClient.Connected;

        public void Connect(string address, int port)
        {
            try
            {
                IAsyncResult connectResult = _backingTcpClient.BeginConnect(address, port, null, null);
                // On timeout EndConnect is skipped and Connected stays false, so the check below
                // throws TimeoutException, which the catch here does not convert.
                if (connectResult.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(4)))
                {
                    _backingTcpClient.EndConnect(connectResult);
                }
                if (_backingTcpClient.Connected == false)
                {
                    throw new TimeoutException();
                }
            }
            catch (SocketException)
            {
                // Socket errors, such as a refused connection rethrown by EndConnect, reach the
                // caller as CommunicationFailureException instead.
                throw new CommunicationFailureException();
            }
        }

        public void Disconnect()
        {
            _backingTcpClient.Close();
            // A closed TcpClient cannot connect again, hence the fresh instance for the next
            // Connect.
            _backingTcpClient = new TcpClient();
        }

        public Stream GetStream()
        {
            return _backingTcpClient.GetStream();
        }

        IPEndPoint RemoteEndpoint => _backingTcpClient.Client.RemoteEndPoint as IPEndPoint;
        public string RemoteAddress => RemoteEndpoint.Address.ToString();
        public int RemotePort => RemoteEndpoint.Port;

        #region IDisposable Support
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~TcpSocketClient()
        {
            Dispose(false);
        }

        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The finalizer passes false, so only an explicit Dispose releases the client.
                if (_backingTcpClient != null)
                {
                    _backingTcpClient.Dispose();
                }
            }
        }
        #endregion
    }
}
