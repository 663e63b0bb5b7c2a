/*
 * Sends serialized commands to a terminal over a fresh socket for each call and returns the
 * deserialized reply. SendRequest serializes the request and reads its TerminalCommand attribute
 * to learn the reply type. It then hands the bytes to SendRequestBytesToTerminal, which connects,
 * optionally wraps the stream in TLS 1.2 and writes the message. When a reply is expected, it
 * reads a frame checked by ValidateLRC and then writes one byte back. RegisterSocketHandler must
 * run before the first request, because it sets the static socket type.
 */
using System;
using System.IO;
using System.Net.Security;
using System.Threading.Tasks;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using CALNOREN.Card.Reader.PAX.Client.Interfaces;
using System.Reflection;
using System.Net.Sockets;
using CALNOREN.Card.Reader.PAX.Client.Models.Commands.Transaction;
using CALNOREN.Card.Reader.PAX.Client.Enums;
using CALNOREN.Card.Reader.PAX.Client.Models.Commands.Transaction.Fields;
using CALNOREN.Card.Reader.PAX.Client.Extensions;
using CALNOREN.Card.Reader.PAX.Client.Models.Commands.Administration;
using CALNOREN.Card.Reader.PAX.Client.Models.Commands.Reports;
using CALNOREN.Card.Reader.PAX.Client.Models.Common;

namespace CALNOREN.Card.Reader.PAX.Client
{
    public abstract class PAXClientBase
    {
        private readonly string _terminalAddress;
        private readonly int _terminalPort;
        private readonly bool _useSsl;

        /// <summary>
        /// Shared by all instances. Activator creates one instance of it per request, so it needs a
        /// public parameterless constructor and must implement ISocketWrapper.
        /// </summary>
        private static Type _socketHandlerType;

        protected PAXClientBase(string terminalAddress, int port, bool useSsl, Action onConnected)
        {
            _terminalAddress = terminalAddress;
            _terminalPort = port;
            _useSsl = useSsl;

            _onConnected = onConnected;
        }

        private Action _onConnected;

        /// <summary>
        /// Accepts a frame only if its first byte is 0x02 and its last byte equals the XOR of every
        /// byte in between. For 02 41 42 03 xx, 0x41^0x42 gives 0x03 and ^0x03 gives 0x00, so xx
        /// must be 00.
        /// </summary>
        private bool ValidateLRC(byte[] bytes)
        {
            if (bytes[0] != (byte)0x02) return false;

            var lrc = (byte)0x0;
            var lrcReceived = bytes[bytes.Length - 1];

            for (int i = 1; i < bytes.Length - 1; i++)
            {
                lrc ^= bytes[i];
            }

            return (lrc == lrcReceived); ;
        }

        public async Task<object> SendRequest(TerminalCommand request)
        {
            var requestBytes = request.Serialize();
            // The lookup includes inherited attributes. A command class without
            // TerminalCommandAttribute leaves respAttribute null, so every sent command must carry
            // one.
            var respAttribute = request.GetType().GetTypeInfo().GetCustomAttribute<TerminalCommandAttribute>(true);

            // A null ResponseType means send only, and the call then returns null without reading.
            var responseBytes = await SendRequestBytesToTerminal(requestBytes, respAttribute.ResponseType != null);

            if (responseBytes != null)
            {
                return ProcessResponse(responseBytes, respAttribute.ResponseType);
            }

            return null;
        }

        private object ProcessResponse(byte[] bytes, Type responseType)
        {
            return bytes.Deserialize(responseType) as ResponseCommand;
        }

        private async Task<byte[]> SendRequestBytesToTerminal(byte[] message, bool expectsResponse)
        {
            try
            {
                if (_socketHandlerType == null)
                {
                    throw new ArgumentNullException("SocketHandlerType cannot be null. Run RegisterSocketHandler to register socket type.");
                }

                // The socket is disposed after each request, so no connection survives between
                // calls.
                using (ISocketWrapper socket = (ISocketWrapper)Activator.CreateInstance(_socketHandlerType))
                {
                    socket.Connect(_terminalAddress, _terminalPort);
                                        
                    // If Connect leaves the socket unconnected, no exception is raised and the
                    // method returns null.
                    if (socket.Connected)
                    {
                        _onConnected?.Invoke();
                        Stream stream = null;

                        if (!_useSsl)
                        {
                            stream = socket.GetStream();
                        }
                        else
                        {
                            stream = new SslStream(socket.GetStream(), false, new RemoteCertificateValidationCallback(CertificateValidationCallback));
                            // Uses the terminal address as the host name, with no client
                            // certificates and no revocation check.
                            await ((SslStream)stream).AuthenticateAsClientAsync(_terminalAddress, null, SslProtocols.Tls12, false);
                        }                                                                        

                        await stream.WriteBytes(message, 6, 3000, 3);

                        if (!expectsResponse)
                            return null;

                        // Besides the frame check, the reader is given a callback that writes the
                        // byte 0x15 to the same stream.
                        byte[] responseData = await stream.ReadAllBytes(3000, 10, this.ValidateLRC, () =>
                        {
                            stream.WriteByte(0x15);
                        });

                        await stream.WriteBytes(new byte[] { 6 }, 4, 3000, 5);
                        
                        return responseData;             
                    }
                }
            }
            catch (CommunicationFailureException)
            {
                throw;
            }
            catch (TimeoutException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }

            return null;
        }

        private static bool CertificateValidationCallback(object sender,
            X509Certificate certificate,
            X509Chain chain,
            SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        public static void RegisterSocketHandler<T>() where T : class
        {
            _socketHandlerType = typeof(T);
        }
    }
}
