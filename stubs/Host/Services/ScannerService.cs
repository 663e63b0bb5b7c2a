// Stand-in for 010's ScannerService (Android Bluetooth: the bonded devices, offered as Socket Mobile scanners): this
// machine has one scanner, the text driver's `scan`, bonded as a Socket Mobile one; Bluetooth is on and connected (the
// state the set-up's Bluetooth step waits for) and needs no permission here.
using System.Collections.ObjectModel;
using System.Security.Cryptography;
using System.Text;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Interfaces;
using TinyIoC;
using Dravilio.Logging.Common.Interfaces;

namespace SELROZO.Anywhere.Host.Services
{
    public class ScannerService : IScannerService
    {
        private const string ScannerAddress = "text driver";

        private readonly IYuleLog _log;
        private readonly List<TextDriverScanner> _bonded;

        public ScannerService()
        {
            if (TinyIoCContainer.Current.TryResolve<IYuleLog>(new NamedParameterOverloads() { { "type", this.GetType() } }, out var log))
            {
                _log = log;
            }

            _bonded = new List<TextDriverScanner> { new TextDriverScanner { Id = GenerateGuid(ScannerAddress), Name = "Socket Mobile S700 (text driver)" } };
        }

        public IBarcodeScanner RegisteredScanner { get; private set; }

        public event EventHandler<BluetoothStatus> BluetoothStatusChanged { add { } remove { } }

        public event EventHandler ScannerDisconnected { add { } remove { } }

        public event EventHandler ScannerRegistered;

        public IReadOnlyList<IBarcodeScanner> GetAvailableScanners()
        {
            return new ReadOnlyCollection<IBarcodeScanner>(_bonded.Cast<IBarcodeScanner>().ToList());
        }

        public void GetBluetoothPermission()
        {
            // Nothing to request: NotAllowedPermissions is always empty here.
        }

        public List<string> NotAllowedPermissions()
        {
            return new List<string>();
        }

        public BluetoothStatus GetBluetoothStatus()
        {
            return BluetoothStatus.Connected;
        }

        /// <summary>
        /// Returns null when no bonded device matches the Id.
        /// </summary>
        public IBarcodeScanner GetScanner(Guid id)
        {
            return _bonded.FirstOrDefault(x => x.Id == id);
        }

        public void GoToBluetoothSettings()
        {
            _log?.Debug(() => "ActionBluetoothSettings: this machine has no Bluetooth settings screen.");
            Console.WriteLine("[Bluetooth] open the Bluetooth settings");
        }

        /// <summary>
        /// Returns false, leaving the current registration unchanged, when the device is not bonded.
        /// </summary>
        public async Task<bool> RegisterScanner(IBarcodeScanner scanner)
        {
            if (GetScanner(scanner.Id) == null)
            {
                return false;
            }

            RegisteredScanner = scanner;
            ScannerRegistered?.Invoke(this, EventArgs.Empty);

            var connected = await RegisteredScanner.Init();

            return connected;
        }

        public bool TryGetScanner(Guid id, out IBarcodeScanner scanner)
        {
            scanner = GetScanner(id);
            return scanner != null;
        }

        public async Task<bool> UnregisterScanner(IBarcodeScanner scanner)
        {
            if (scanner?.Id == RegisteredScanner?.Id)
            {
                var result = await RegisteredScanner.Close();
                RegisteredScanner = null;
                return result;
            }

            return true;
        }

        /// <summary>
        /// MD5 yields exactly 16 bytes, the size of a Guid, so the same address always maps to the same Id.
        /// </summary>
        private static Guid GenerateGuid(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return Guid.Empty;
            }

            return new Guid(MD5.HashData(Encoding.UTF8.GetBytes(value)));
        }
    }
}
