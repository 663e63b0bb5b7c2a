using System.Diagnostics;
using System.Text;

namespace SELROZO.Anywhere.Tests.Jobs;

// Starts the app headless as `dotnet run --project stubs/Host` does: the host program (referenced, so it lies beside
// the tests) in a process of its own, as the app's state (container, Forms) is one per process, with a fresh data
// folder (first run), driven by the text driver's commands on its input.
public sealed class HostApp : IDisposable
{
    private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(60);
    private readonly Process _process;
    private readonly StringBuilder _output = new();
    private int _mark;

    private HostApp(string environment, IDictionary<string, string> variables)
    {
        DataDirectory = Directory.CreateTempSubdirectory("host-app-").FullName;
        var dotnet = System.Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet";
        var start = new ProcessStartInfo(dotnet)
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            UseShellExecute = false,
        };
        start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "SELROZO.Anywhere.Host.dll"));
        start.ArgumentList.Add("--environment");
        start.ArgumentList.Add(environment);
        start.Environment["APP_DATA_DIRECTORY"] = DataDirectory;
        foreach (var variable in variables ?? new Dictionary<string, string>())
        {
            start.Environment[variable.Key] = variable.Value;
        }

        _process = new Process { StartInfo = start };
        _process.OutputDataReceived += (sender, e) => Append(e.Data);
        _process.ErrorDataReceived += (sender, e) => Append(e.Data);
        _process.Start();
        _process.BeginOutputReadLine();
        _process.BeginErrorReadLine();
    }

    public string DataDirectory { get; }

    /// <summary>
    /// Starts the host; variables (e.g. API_URL) are set in its environment.
    /// </summary>
    public static HostApp Start(string environment, IDictionary<string, string> variables = null) => new HostApp(environment, variables);

    /// <summary>
    /// Sends a text driver command; WaitFor then reads what follows it.
    /// </summary>
    public void Send(string command)
    {
        lock (_output)
        {
            _mark = _output.Length;
        }

        _process.StandardInput.WriteLine(command);
    }

    /// <summary>
    /// Waits until the output since the last command holds the text; returns that output.
    /// </summary>
    public string WaitFor(string text)
    {
        var until = DateTime.UtcNow + Timeout;
        while (true)
        {
            string since;
            lock (_output)
            {
                since = _output.ToString(_mark, _output.Length - _mark);
            }

            if (since.Contains(text))
            {
                return since;
            }

            if (DateTime.UtcNow > until || _process.HasExited)
            {
                throw new TimeoutException($"'{text}' did not show; the app printed:{System.Environment.NewLine}{since}");
            }

            Thread.Sleep(50);
        }
    }

    /// <summary>
    /// From the start: answers the parent-app notice, signs in and accepts the terms; the first-run settings show.
    /// </summary>
    public void SignInToSettings(string user, string password, string notice = "Cancel")
    {
        LogIn(user, password, notice);
        WaitFor("button AcceptOrCloseButton");
        Send("tap AcceptOrCloseButton");
        ShowUntil("StoreSearchEntry");
    }

    /// <summary>
    /// Logs in on the login page; on the first page of a first run, answers the parent-app notice first.
    /// </summary>
    public void LogIn(string user, string password, string notice = null)
    {
        if (notice != null)
        {
            WaitFor("alert: Parents");
            Send($"answer {notice}");
        }

        WaitFor("button LoginButton");
        Send($"type UsernameText {user}");
        Send($"type PasswordText {password}");
        Send("tap LoginButton");
    }

    /// <summary>
    /// Saves the settings and answers OK to the app's note on them.
    /// </summary>
    public void SaveSettings()
    {
        Send("tap SaveSettingsButton");
        WaitFor("alert: Info");
        Send("answer OK");
    }

    /// <summary>
    /// On the phone's store page: adds the first product (the back-end's Hot Dog) to the cart and opens the checkout.
    /// </summary>
    public void CheckOutFirstProduct()
    {
        Send("select ProductsList 1");
        WaitFor("Successfully Added Hot Dog To Cart");
        Send("select RightBarButtons 2");
        WaitFor("button CheckoutButton");
        Send("tap CheckoutButton");
    }

    /// <summary>
    /// The text of the one receipt printed (the host's printer writes it to receipts/*.txt), once it is there.
    /// </summary>
    public string PrintedReceipt()
    {
        var receipts = Path.Combine(DataDirectory, "receipts");
        for (var i = 0; i < 60 && !(Directory.Exists(receipts) && Directory.GetFiles(receipts, "*.txt").Any()); i++)
        {
            Thread.Sleep(500);
        }

        return File.ReadAllText(Directory.GetFiles(receipts, "*.txt").Single());
    }

    /// <summary>
    /// The page loads its data after it shows: looks again until the text is there; returns the output with it.
    /// </summary>
    public string ShowUntil(string text)
    {
        for (var i = 0; i < 60 && !WaitFor("== page").Contains(text); i++)
        {
            Thread.Sleep(500);
            Send("show");
        }

        return WaitFor(text);
    }

    private void Append(string line)
    {
        if (line == null)
        {
            return;
        }

        lock (_output)
        {
            _output.AppendLine(line);
        }
    }

    public void Dispose()
    {
        if (!_process.HasExited)
        {
            _process.StandardInput.WriteLine("quit");
            if (!_process.WaitForExit(10000))
            {
                _process.Kill(true);
            }
        }

        _process.Dispose();
        Directory.Delete(DataDirectory, true);
    }
}
