using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace SELROZO.Anywhere.Tests.Jobs;

// Issues 9 and 10.11, the PAX EMV terminal through the host (Production against the back-end stand-in: the Demo
// environment always registers No Reader): the reader is set up in Settings and connects on save; a card sale is
// declined once (the error leads back to the payment methods), then approved; the receipt is printed to its file and
// the history's Sync reads the terminal's report. The back-end and the terminal run in processes of their own.
public class TerminalTests
{
    [Fact]
    public void A_PAX_terminal_set_up_in_the_settings_declines_then_approves_a_card_sale_and_its_receipt_is_printed()
    {
        using var backend = StandIn.Start("Backend.dll", "Backend listening");
        using var terminal = StandIn.Start("PaxTerminal.dll", "listening");
        terminal.Type("decline"); // kept for the first sale
        using var app = HostApp.Start("Production", new Dictionary<string, string> { ["API_URL"] = $"http://127.0.0.1:{backend.Port}/", ["DEVICE_IDIOM"] = "Phone" });
        app.WaitFor("alert: Parents");
        app.Send("answer Cancel");
        app.WaitFor("button LoginButton");
        app.Send("type UsernameText clerk");
        app.Send("type PasswordText clerk123");
        app.Send("tap LoginButton");
        app.WaitFor("button AcceptOrCloseButton");
        app.Send("tap AcceptOrCloseButton");
        ShowUntil(app, "StoreSearchEntry");
        app.Send("select CardReaderList PAX EMV");
        app.Send("type PAXEMVAddressField 127.0.0.1");
        app.Send($"type PAXEMVPortField {terminal.Port}");
        app.Send("tap SaveSettingsButton");
        app.WaitFor("alert: Info");
        terminal.WaitFor("A00 initialize");
        app.Send("answer OK");
        ShowUntil(app, "#3 Bottled Water");

        app.Send("select ProductsList 1");
        app.WaitFor("Successfully Added Hot Dog To Cart");
        app.Send("select RightBarButtons 2");
        app.WaitFor("button CheckoutButton");
        app.Send("tap CheckoutButton");
        ShowUntil(app, "Payment Failed | DECLINE | Try Again");
        app.Send("tap Try Again");
        terminal.WaitFor("waiting for a card", 2);
        terminal.Type("4111111111111111");
        ShowUntil(app, "Payment Complete");
        app.Send("tap Print");

        var receipts = Path.Combine(app.DataDirectory, "receipts");
        for (var i = 0; i < 60 && !(Directory.Exists(receipts) && Directory.GetFiles(receipts, "*.txt").Any()); i++)
        {
            Thread.Sleep(500);
        }

        Assert.Contains("Credit Card: ************1111", File.ReadAllText(Directory.GetFiles(receipts, "*.txt").Single()));
        app.Send("tap Done");
        app.Send("tap Transaction History");
        ShowUntil(app, "button SyncButton");
        app.Send("tap SyncButton");
        terminal.WaitFor("R02 detail report");
    }

    // The page loads its data after it shows: look again until the text is there.
    private static string ShowUntil(HostApp app, string text)
    {
        for (var i = 0; i < 60 && !app.WaitFor("== page").Contains(text); i++)
        {
            Thread.Sleep(500);
            app.Send("show");
        }

        return app.WaitFor(text);
    }

    // A stand-in (its dll beside the tests) on a free port of 127.0.0.1, its console kept and its input open.
    private sealed class StandIn : IDisposable
    {
        private readonly Process _process;
        private readonly StringBuilder _output = new();

        private StandIn(string dll)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var start = new ProcessStartInfo(System.Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
            };
            start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, dll));
            start.ArgumentList.Add("--port");
            start.ArgumentList.Add(Port.ToString());
            _process = new Process { StartInfo = start };
            _process.OutputDataReceived += (sender, e) => { lock (_output) { _output.AppendLine(e.Data); } };
            _process.ErrorDataReceived += (sender, e) => { lock (_output) { _output.AppendLine(e.Data); } };
            _process.Start();
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();
        }

        public int Port { get; }

        public static StandIn Start(string dll, string ready)
        {
            var standIn = new StandIn(dll);
            standIn.WaitFor(ready);
            return standIn;
        }

        public void Type(string line) => _process.StandardInput.WriteLine(line);

        // Waits until the console has shown the text the given number of times.
        public void WaitFor(string text, int times = 1)
        {
            var until = DateTime.UtcNow.AddSeconds(60);
            while (true)
            {
                string output;
                lock (_output)
                {
                    output = _output.ToString();
                }

                if (output.Split(text).Length > times)
                {
                    return;
                }

                if (DateTime.UtcNow > until || _process.HasExited)
                {
                    throw new TimeoutException($"the stand-in did not print '{text}':{System.Environment.NewLine}{output}");
                }

                Thread.Sleep(50);
            }
        }

        public void Dispose()
        {
            if (!_process.HasExited)
            {
                _process.Kill(true);
                _process.WaitForExit(10000);
            }

            _process.Dispose();
        }
    }
}
