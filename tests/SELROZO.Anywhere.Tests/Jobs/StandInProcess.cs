using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace SELROZO.Anywhere.Tests.Jobs;

// A stand-in (its dll beside the tests: the back-end, a card terminal) in a process of its own on a free port of
// 127.0.0.1 with the options given, its console kept and its input open.
public sealed class StandInProcess : IDisposable
{
    private readonly Process _process;
    private readonly StringBuilder _output = new();

    /// <summary>
    /// The port is chosen before the process starts, so Port and Url are known before it prints
    /// anything.
    /// </summary>
    private StandInProcess(string dll, string[] arguments)
    {
        Port = FreePort();
        // DOTNET_HOST_PATH names the dotnet host when set; otherwise plain dotnet is looked up on
        // the path.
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
        foreach (var argument in arguments)
        {
            start.ArgumentList.Add(argument);
        }

        _process = new Process { StartInfo = start };
        // The two handlers can run on different threads, so both lock the same builder that Output
        // reads under.
        _process.OutputDataReceived += (sender, e) => { lock (_output) { _output.AppendLine(e.Data); } };
        _process.ErrorDataReceived += (sender, e) => { lock (_output) { _output.AppendLine(e.Data); } };
        _process.Start();
        _process.BeginOutputReadLine();
        _process.BeginErrorReadLine();
    }

    public int Port { get; }

    public string Url => $"http://127.0.0.1:{Port}/";

    public string Output
    {
        get
        {
            lock (_output)
            {
                return _output.ToString();
            }
        }
    }

    public static StandInProcess Start(string dll, string ready, params string[] arguments)
    {
        var standIn = new StandInProcess(dll, arguments);
        standIn.WaitFor(ready);
        return standIn;
    }

    public static StandInProcess Backend(params string[] arguments) => Start("Backend.dll", "Backend listening", arguments);

    public static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    public void Type(string line) => _process.StandardInput.WriteLine(line);

    /// <summary>
    /// Waits until the console has shown the text the given number of times; returns all it printed.
    /// </summary>
    public string WaitFor(string text, int times = 1) => Wait(text, output => output.Split(text).Length > times ? output : null);

    /// <summary>
    /// Waits until the console matches the pattern; returns its first group.
    /// </summary>
    public string Match(string pattern) => Wait(pattern, output => Regex.Match(output, pattern) is { Success: true } match ? match.Groups[1].Value : null);

    private string Wait(string expected, Func<string, string> found)
    {
        // The clock is read once, so the 60 s covers the whole wait, not a single look.
        var until = DateTime.UtcNow.AddSeconds(60);
        while (true)
        {
            var output = Output;
            if (found(output) is string result)
            {
                return result;
            }

            // An exited process ends the wait at once with everything it printed in the message,
            // rather than after 60 s.
            if (DateTime.UtcNow > until || _process.HasExited)
            {
                throw new TimeoutException($"the stand-in did not print '{expected}':{System.Environment.NewLine}{output}");
            }

            Thread.Sleep(50);
        }
    }

    public void Dispose()
    {
        // Kill(true) ends the whole process tree, and WaitForExit waits up to 10 s for it to go.
        if (!_process.HasExited)
        {
            _process.Kill(true);
            _process.WaitForExit(10000);
        }

        _process.Dispose();
    }
}
