// Stand-in for 004's C2XReader (the C2X/C3X card reader over the vendor's Android-only SDK): a simulated reader that
// stands in for the device, not a rebuild of the SDK. This part: the readers in range, Bluetooth scan and connection,
// the audio jack (no reader is ever plugged in), device information and the log. The device's callbacks reach the
// app on the thread that set the reader up (Android delivers them on the main thread).
using CALNOREN.Card.Reader.Core.Enums;
using CALNOREN.Card.Reader.Core.Interfaces;
using CALNOREN.Card.Reader.Core.Models;

namespace CALNOREN.Card.Reader.Devices.C2X;

public sealed partial class C2XReader : IReaderProvider, ISwipeProvider, IEmvProvider, IUpdateOverAir, IBluetoothService, IAudioService
{
    private static readonly TimeSpan DiscoveryTime = TimeSpan.FromMilliseconds(500);
    private static readonly TimeSpan ConnectTime = TimeSpan.FromMilliseconds(300);

    private readonly object _gate = new object();
    private SynchronizationContext _context;
    private CancellationTokenSource _scan;
    private ReaderUnit _connected;
    private readonly Dictionary<ReaderUnit, C2XDevice> _devices = new Dictionary<ReaderUnit, C2XDevice>();

    // An explicit static constructor makes Instance at its first use, on the thread that sets the reader up.
    static C2XReader()
    {
    }

    private C2XReader()
    {
        _context = SynchronizationContext.Current;
        Units.Add(new ReaderUnit("CHB3040012345", "CHB3040012345")
        {
            FirmwareVersion = "1.1.4",
            ConfigVersion = "ANHE_CALNOREN_v6",
            KeyProfile = "CALNOREN_DUKPT_1",
            BatteryPercentage = 80
        });
    }

    public static C2XReader Instance { get; } = new C2XReader();

    /// <summary>
    /// Gets the readers in Bluetooth range: a scan finds them and a connection is made to one by name.
    /// </summary>
    public IList<ReaderUnit> Units { get; } = new List<ReaderUnit>();

    public Action<ReaderError> OnReaderError { get; set; }
    public Action OnTimeout { get; set; }
    public Action<LogInfo> OnLog { get; set; }
    public Action<BatteryStatus> OnBatteryStatusChanged { get; set; }
    public IDevice CurrentDevice { get; set; }
    public bool OutOfScope => false;

    public Action<IEnumerable<IDevice>> OnBluetoothDevicesArrived { get; set; }
    public Action<IDevice> OnBluetoothDisconnected { get; set; }
    public Action<IDevice> OnBluetoothConnected { get; set; }
    public Action<IDevice> OnAudioDeviceArrival { get; set; }

    /// <summary>
    /// Sets the reader up with its OTA server account and address; the device's callbacks go to the calling thread.
    /// </summary>
    public void Init(string vendorId, string vendorSecret, string keyVendorId, string keyVendorSecret, string otaServerUrl)
    {
        _context = SynchronizationContext.Current ?? _context;
        _otaServerUrl = otaServerUrl;
    }

    public bool IsConnected()
    {
        lock (_gate)
        {
            return _connected != null;
        }
    }

    public Task<DeviceInfo> GetDeviceInfo()
    {
        ReaderUnit unit;
        lock (_gate)
        {
            unit = _connected;
        }

        if (unit == null)
        {
            return Task.FromResult<DeviceInfo>(null);
        }

        var info = unit.Info();
        DeviceOf(unit).DeviceInfo = info;
        Log("Getting device info", LogType.DeviceInfo, new Dictionary<string, string>
        {
            { "serialNumber", info.SerialNumber }, { "firmwareVersion", info.FirmwareVersion }, { "deviceSettingVersion", info.DeviceSettingVersion },
            { "batteryPercentage", $"{info.BatteryPercentage}" }
        });
        return Task.FromResult(info);
    }

    /// <summary>
    /// Scans for readers; the timeout is in seconds, as the callers give it.
    /// </summary>
    public void StartBluetoothScan(int scanTimeout)
    {
        var scan = new CancellationTokenSource(TimeSpan.FromSeconds(scanTimeout));
        Interlocked.Exchange(ref _scan, scan)?.Cancel();
        _ = Scan(scan.Token);
    }

    public void StopBluetoothScan() => Interlocked.Exchange(ref _scan, null)?.Cancel();

    private async Task Scan(CancellationToken token)
    {
        try
        {
            await Task.Delay(DiscoveryTime, token).ConfigureAwait(false);
            List<IDevice> devices;
            lock (_gate)
            {
                devices = Units.Select(u => (IDevice)new C2XDevice
                {
                    Name = u.Name, Identifier = u.Identifier, State = DeviceState.Available, ConnectionType = ConnectionType.Bluetooth
                }).ToList();
            }

            var found = new Dictionary<string, string>();
            devices.ForEach(d => found[d.Name] = d.Identifier);
            Log("Bluetooth scan results returned", LogType.BluetoothScanResults, found);
            Raise(() => OnBluetoothDevicesArrived?.Invoke(devices));
            await Task.Delay(Timeout.Infinite, token).ConfigureAwait(false);
        }
        catch (OperationCanceledException)
        {
            Log("Bluetooth scan stopped", LogType.BluetoothScanStopped);
        }
    }

    public Task<bool> ConnectBluetoothDevice(IDevice device) => ConnectBluetoothDevice(device?.Name);

    public async Task<bool> ConnectBluetoothDevice(string name)
    {
        ReaderUnit unit;
        lock (_gate)
        {
            unit = Units.FirstOrDefault(u => u.Name == name);
        }

        if (unit == null)
        {
            Log($"No reader named {name} in range", LogType.ConnectingError);
            return false;
        }

        await Task.Delay(ConnectTime).ConfigureAwait(false);

        ReaderUnit previous;
        C2XDevice device;
        lock (_gate)
        {
            if (_connected == unit)
            {
                return true;
            }

            previous = _connected;
            _connected = unit;
            _wait?.Timeout.Cancel();
            _wait = null;
            _emv = null;
            if (!_devices.TryGetValue(unit, out device))
            {
                _devices[unit] = device = new C2XDevice { Name = unit.Name, Identifier = unit.Identifier, ConnectionType = ConnectionType.Bluetooth };
            }

            device.State = DeviceState.Connected;
            device.DeviceInfo = unit.Info();
            CurrentDevice = device;
        }

        if (previous != null)
        {
            Disconnected(DeviceOf(previous));
        }

        Log("Bluetooth connected", LogType.BluetoothConnected, new Dictionary<string, string>
        {
            { "Name", device.Name }, { "Identifier", device.Identifier }, { "State", $"{device.State}" }
        });
        Raise(() => OnBluetoothConnected?.Invoke(device));
        return true;
    }

    public Task<bool> ConnectAudioDevice(IDevice device)
    {
        Log("No audio device detected", LogType.AudioNotDetected);
        return Task.FromResult(false);
    }

    public void StartAudioScan() => Log("No audio device detected", LogType.AudioNotDetected);

    public void StopAudioScan()
    {
    }

    /// <summary>
    /// Drops the connection to the reader (it restarts or goes out of range); the current device stays for a reconnect.
    /// </summary>
    private void Drop(ReaderUnit unit)
    {
        lock (_gate)
        {
            if (_connected != unit)
            {
                return;
            }

            _connected = null;
            _wait?.Timeout.Cancel();
            _wait = null;
            _emv = null;
        }

        Disconnected(DeviceOf(unit));
    }

    private C2XDevice DeviceOf(ReaderUnit unit)
    {
        lock (_gate)
        {
            return _devices[unit];
        }
    }

    private void Disconnected(C2XDevice device)
    {
        device.State = DeviceState.Disconnected;
        Log("Bluetooth disconnected", LogType.BluetoothDisconnected);
        Raise(() => OnBluetoothDisconnected?.Invoke(device));
    }

    private void Raise(Action action)
    {
        var context = _context;
        if (context == null)
        {
            action();
        }
        else
        {
            context.Post(_ => action(), null);
        }
    }

    private void Log(string message, LogType type, IDictionary<string, string> props = null)
    {
        props ??= new Dictionary<string, string>();
        props["UtcEventDate"] = $"{DateTime.UtcNow}";
        props["Provider"] = "C2X";
        var info = new LogInfo { LogType = type, Message = message, Props = props };
        Raise(() => OnLog?.Invoke(info));
    }

    private void Error(ErrorType type, string message)
    {
        Log(message, LogType.Error, new Dictionary<string, string> { { "ErrorType", $"{type}" } });
        Raise(() => OnReaderError?.Invoke(new ReaderError { ErrorType = type, ErrorMessage = message }));
    }
}
