/*
 * Wraps a TcpClient as the ISocketWrapper used by the PAX client, adding a four-second connect
 * timeout and translating socket errors into CommunicationFailureException. Disconnect swaps in a
 * fresh TcpClient so the same wrapper can connect again.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using CALNOREN.Card.Reader.PAX.Client;
using CALNOREN.Card.Reader.PAX.Client.Interfaces;

namespace CALNOREN.Card.Reader.Devices.PAX
{
    public class TcpSocketClient : ISocketWrapper, IDisposable
    {
        private TcpClient _backingTcpClient;

        public TcpSocketClient()
        {
            _backingTcpClient = new TcpClient();
        }

        private IPEndPoint RemoteEndpoint => _backingTcpClient.Client.RemoteEndPoint as IPEndPoint;

        public bool Connected => _backingTcpClient.Connected;

        /// <summary>
        /// Waits up to four seconds for the connect; if it finishes in time, EndConnect surfaces
        /// any socket error, and if the client is still not connected a TimeoutException is thrown.
        /// SocketException becomes CommunicationFailureException, while the TimeoutException passes
        /// through unchanged.
        /// </summary>
        public void Connect(string address, int port)
        {
            try
            {
                IAsyncResult connectResult = _backingTcpClient.BeginConnect(address, port, null, null);
                if (connectResult.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(4)))
                {
                    _backingTcpClient.EndConnect(connectResult);
                }
                if (!_backingTcpClient.Connected)
                {
                    throw new TimeoutException();
                }
            }
            catch (SocketException)
            {
                throw new CommunicationFailureException();
            }
        }

        public Stream GetStream()
        {            
            return _backingTcpClient.GetStream();
        }

        public string RemoteAddress => RemoteEndpoint.Address.ToString();

        public int RemotePort => RemoteEndpoint.Port;

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A closed TcpClient cannot be reused, so a new one replaces it for the next Connect.
        /// </summary>
        public void Disconnect()
        {
            _backingTcpClient.Close();
            _backingTcpClient = new TcpClient();
        }

        ~TcpSocketClient()
        {
            Dispose(false);
        }

        /// <summary>
        /// Only the explicit Dispose path releases the TcpClient; the finalizer path does nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposing) return;

            _backingTcpClient?.Dispose();
        }

        #endregion IDisposable
    }
}
