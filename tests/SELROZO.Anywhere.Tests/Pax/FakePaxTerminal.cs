using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace SELROZO.Anywhere.Tests.Pax;

// A PAX terminal on 127.0.0.1 for the tests: reads a request frame up to ETX+LRC, ACKs it (or NAKs),
// answers with the reply the test gives for the request body, waits for the client's ACK and ends with EOT.
// With badLrc the reply's LRC is wrong and the terminal sends nothing more, so the client gives up reading it.
internal sealed class FakePaxTerminal : IDisposable
{
    public const string FS = "\u001c", US = "\u001f";

    private readonly TcpListener _listener = new(IPAddress.Loopback, 0);
    private readonly Func<string, string> _reply;
    private readonly bool _ack;
    private readonly bool _badLrc;

    public ConcurrentQueue<byte[]> Requests { get; } = new();

    // the client's answer to each reply (ACK or NAK)
    public ConcurrentQueue<int> Answers { get; } = new();

    public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

    public FakePaxTerminal(Func<string, string> reply, bool ack = true, bool badLrc = false)
    {
        _reply = reply;
        _ack = ack;
        _badLrc = badLrc;
        _listener.Start();
        _ = Task.Run(AcceptLoop);
    }

    public static byte[] Frame(string body)
    {
        var bytes = new List<byte> { 0x02 };
        bytes.AddRange(Encoding.ASCII.GetBytes(body));
        bytes.Add(0x03);
        bytes.Add(bytes.Skip(1).Aggregate((byte)0, (lrc, b) => (byte)(lrc ^ b)));
        return bytes.ToArray();
    }

    private async Task AcceptLoop()
    {
        while (true)
        {
            TcpClient client;
            try { client = await _listener.AcceptTcpClientAsync(); }
            catch { return; }
            _ = Task.Run(() => Serve(client));
        }
    }

    private async Task Serve(TcpClient client)
    {
        using (client)
        {
            var stream = client.GetStream();
            var request = new List<byte>();
            int b;
            while ((b = stream.ReadByte()) >= 0)
            {
                request.Add((byte)b);
                if (b == 0x03) { request.Add((byte)stream.ReadByte()); break; }
            }
            Requests.Enqueue(request.ToArray());
            stream.WriteByte(_ack ? (byte)0x06 : (byte)0x15);
            var body = _ack ? _reply(Encoding.ASCII.GetString(request.ToArray(), 1, request.Count - 3)) : null;
            if (body == null) return;
            var frame = Frame(body);
            if (_badLrc)
            {
                frame[^1] ^= 0x7F;
                await stream.WriteAsync(frame);
                client.Client.Shutdown(SocketShutdown.Send);
                Answers.Enqueue(stream.ReadByte());
                return;
            }
            await stream.WriteAsync(frame);
            Answers.Enqueue(stream.ReadByte());
            stream.WriteByte(0x04);
        }
    }

    public void Dispose() => _listener.Stop();
}
