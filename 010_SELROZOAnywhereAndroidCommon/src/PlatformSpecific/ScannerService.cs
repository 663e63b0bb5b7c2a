/*
 * Tracks Bluetooth barcode scanners: it lists bonded devices as scanners, keeps one registered
 * scanner and reacts to Bluetooth broadcasts. A scanner's Id is a Guid built from an MD5 hash of
 * the device's Bluetooth address, so one device always maps to the same Id, and each lookup by Id
 * rescans the bonded devices. Constructing with a Context registers the instance for adapter and
 * connection broadcasts. OnReceive raises BluetoothStatusChanged for adapter changes and sends ACL
 * connect and disconnect events to handlers. Those handlers register the scanner matching the
 * persisted "PairedScannerId" or unregister the current one. RegisterScanner closes any previous
 * scanner before starting the new one.
 */
using Android;
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using SELROZO.Anywhere.Android.Common.PlatformSpecific;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Interfaces;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using TinyIoC;
using Dravilio.Logging.Common;
using Dravilio.Logging.Common.Interfaces;
using Application = Android.App.Application;

namespace SELROZO.Anywhere.Android.Common.PlatformSpecific
{
    [BroadcastReceiver(Enabled = true, Exported = true)]
    public class ScannerService : BroadcastReceiver, IScannerService
    {
        private StreamReader _reader;
        private StreamWriter _writer;
        /// <summary>
        /// Stays null when no IYuleLog is registered, which is why every log call uses the
        /// null-conditional operator.
        /// </summary>
        private IYuleLog _log = null;

        public ScannerService()
        {
            // The logger is resolved with a "type" parameter set to this class's type.
            if (TinyIoCContainer.Current.TryResolve<IYuleLog>(new NamedParameterOverloads() { { "type", this.GetType() } },  out var log))
            {
                _log = log;
            }
        }

        /// <summary>
        /// Chains to the parameterless constructor for the logger, and sets Context before Setup
        /// because Setup registers the receivers against it.
        /// </summary>
        public ScannerService(Context context) : this()
        {
            Context = context;
            Setup();
        }

        private void Setup()
        {
            try
            {
                // Up to API 33 the overload without flags is used, and above it the overload with
                // a flags argument.
                if (Build.VERSION.SdkInt <= BuildVersionCodes.Tiramisu)
                {
                    Context.RegisterReceiver(this, new IntentFilter("android.bluetooth.adapter.action.CONNECTION_STATE_CHANGED"));
                    Context.RegisterReceiver(this, new IntentFilter("android.bluetooth.adapter.action.STATE_CHANGED"));
                    Context.RegisterReceiver(this, new IntentFilter("android.bluetooth.adapter.extra.CONNECTION_STATE"));
                    Context.RegisterReceiver(this, new IntentFilter("android.bluetooth.device.action.ACL_CONNECTED"));
                    Context.RegisterReceiver(this, new IntentFilter("android.bluetooth.device.action.ACL_DISCONNECTED"));
                    Context.RegisterReceiver(this, new IntentFilter("android.bluetooth.device.action.ACL_DISCONNECT_REQUESTED"));
                }
                else
                {
                    Context.RegisterReceiver(this, new IntentFilter("android.bluetooth.adapter.action.CONNECTION_STATE_CHANGED"), ActivityFlags.GrantWriteUriPermission);
                    Context.RegisterReceiver(this, new IntentFilter("android.bluetooth.adapter.action.STATE_CHANGED"), ActivityFlags.GrantWriteUriPermission);
                    Context.RegisterReceiver(this, new IntentFilter("android.bluetooth.adapter.extra.CONNECTION_STATE"), ActivityFlags.GrantWriteUriPermission);
                    Context.RegisterReceiver(this, new IntentFilter("android.bluetooth.device.action.ACL_CONNECTED"), ActivityFlags.GrantWriteUriPermission);
                    Context.RegisterReceiver(this, new IntentFilter("android.bluetooth.device.action.ACL_DISCONNECTED"), ActivityFlags.GrantWriteUriPermission);
                    Context.RegisterReceiver(this, new IntentFilter("android.bluetooth.device.action.ACL_DISCONNECT_REQUESTED"), ActivityFlags.GrantWriteUriPermission);
                }
            }
            catch (Exception ex)
            {
                // A failure here is only logged, so receivers registered before the exception stay
                // registered.
                _log?.Error(() => ex.Message, ex);
            }
        }

        public IBarcodeScanner RegisteredScanner { get; private set; }

        public event EventHandler<BluetoothStatus> BluetoothStatusChanged;

        public event EventHandler ScannerDisconnected;

        public event EventHandler ScannerRegistered;

        public Context Context { get; }

        public IReadOnlyList<IBarcodeScanner> GetAvailableScanners()
        {
            try
            {
                // Every bonded device becomes a scanner, with no check of device type, and any
                // exception (no adapter or a refused permission, for example) gives an empty list.
                var adapter = BluetoothAdapter.DefaultAdapter;
                return new ReadOnlyCollection<IBarcodeScanner>(adapter.BondedDevices.Select(x => BuildScanner(x)).ToList());
            }
            catch (Exception ex)
            {
                _log?.Error(() => "Error while searching available scanners.", ex);
            }

            return new ReadOnlyCollection<IBarcodeScanner>(new List<IBarcodeScanner>());
        }

        public async void GetBluetoothPermission()
        {
            //Bluetooth Permissions for Android API level 26+
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                // Runs only on API 26 and later, and requests with code 1 just the permissions not
                // yet granted.
                var permissions = NotAllowedPermissions();
                if (permissions.Count > 0)
                {

                    // Bluetooth permissions are not allowed so requested them
                    if (Context is Activity activity)
                    {
                        ActivityCompat.RequestPermissions(activity, permissions.ToArray(), 1);
                    }

                }
            }
        }

        /// <summary>
        /// Scan and connect are checked only from API 31, where they exist; all are checked against
        /// Application.Context, not the Context property.
        /// </summary>
        public List<string> NotAllowedPermissions()
        {
            // An empty list means every checked permission is granted, which
            // GetBluetoothPermission uses to skip the request.
            var notAllowedPermissions = new List<string>();
            if (ContextCompat.CheckSelfPermission(Application.Context, Manifest.Permission.Bluetooth) != Permission.Granted)
            {
                notAllowedPermissions.Add(Manifest.Permission.Bluetooth);
            }
            if (ContextCompat.CheckSelfPermission(Application.Context, Manifest.Permission.BluetoothAdmin) != Permission.Granted)
            {
                notAllowedPermissions.Add(Manifest.Permission.BluetoothAdmin);
            }

            if (Build.VERSION.SdkInt >= BuildVersionCodes.S)
            {
                if (ContextCompat.CheckSelfPermission(Application.Context, Manifest.Permission.BluetoothScan) != Permission.Granted)
                {
                    notAllowedPermissions.Add(Manifest.Permission.BluetoothScan);
                }

                if (ContextCompat.CheckSelfPermission(Application.Context, Manifest.Permission.BluetoothConnect) != Permission.Granted)
                {
                    notAllowedPermissions.Add(Manifest.Permission.BluetoothConnect);
                }
            }

            return notAllowedPermissions;
        }

        public BluetoothStatus GetBluetoothStatus()
        {
            var adapter = BluetoothAdapter.DefaultAdapter;

            // Only State.On maps to Enabled, while Off, Disconnected and the turning-on or
            // turning-off states all give Unavailable.
            switch (adapter.State)
            {
                case State.Disconnected:
                case State.Off:
                    return BluetoothStatus.Unavailable;
                case State.On:
                    return BluetoothStatus.Enabled;
                default:
                    return BluetoothStatus.Unavailable;
            }
        }

        public IBarcodeScanner GetScanner(Guid id)
        {
            // Gives null when no bonded device hashes to the id.
            return BuildScanner(GetNativeById(id));
        }

        public void GoToBluetoothSettings()
        {
            try
            {
                var intent = new Intent();
                intent.SetAction(global::Android.Provider.Settings.ActionBluetoothSettings);
                intent.AddCategory(Intent.CategoryDefault);

                // NewTask lets a non-activity Context start the screen, and NoHistory and
                // ExcludeFromRecents keep it out of the back stack and recents. From API 24,
                // LaunchAdjacent asks for it beside the app in split screen.
                var activityFlags = ActivityFlags.NoHistory | ActivityFlags.NewTask | ActivityFlags.ExcludeFromRecents;
                if (Build.VERSION.SdkInt >= BuildVersionCodes.N)
                {
                    activityFlags |= ActivityFlags.LaunchAdjacent;
                }
                intent.SetFlags(activityFlags);

                Context.StartActivity(intent);
            }
            catch (ActivityNotFoundException)
            {
                // When the standard settings action has no handler, the fallback starts the
                // settings app's Bluetooth component directly, and only logs if that fails too.
                _log?.Debug(() => "ActionBluetoothSettings Unsupported.  Switching to legacy.");
                //Legacy fallback, mostly for KitKat
                var intent = new Intent(Intent.ActionMain);
                intent.AddCategory(Intent.CategoryLauncher);
                var comp = new ComponentName("com.android.settings", "com.android.settings.bluetooth.BluetoothSettings");
                intent.SetComponent(comp);
                intent.SetFlags(ActivityFlags.NewTask);
                try
                {
                    Context.StartActivity(intent);
                }
                catch (Exception e)
                {
                    _log?.Error(() => "Error opening bluetooth settings via legacy method.", e);
                }
            }
            catch (Exception ex)
            {
                _log?.Error(() => "Error opening bluetooth settings.", ex);
            }
        }

        public async Task<bool> RegisterScanner(IBarcodeScanner scanner)
        {
            // Returns false, leaving the current registration unchanged, when the scanner's device
            // is no longer bonded.
            var native = GetNativeById(scanner.Id);

            if (native == null)
            {
                return false;
            }

            if (RegisteredScanner != null)
            {
                await RegisteredScanner.Close();
            }
            // ScannerRegistered fires before Init, so listeners see the new scanner even if it
            // then fails to connect; it also stays registered in that case.
            RegisteredScanner = scanner;
            ScannerRegistered?.Invoke(this, EventArgs.Empty);

            var connected = await RegisteredScanner.Init();

            return connected;
        }

        public bool TryGetScanner(Guid id, out IBarcodeScanner scanner)
        {
            // Same lookup as GetScanner, in the Try pattern.
            scanner = BuildScanner(GetNativeById(id));
            return scanner != null;
        }

        public async Task<bool> UnregisterScanner(IBarcodeScanner scanner)
        {
            // Closes only when the given scanner has the registered scanner's Id, and any other
            // scanner is treated as already unregistered, giving true.
            if (scanner?.Id == RegisteredScanner?.Id)
            {
                var result = await RegisteredScanner.Close();
                RegisteredScanner = null;
                return result;
            }

            return true;
        }

        private Guid GenerateGuid(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return Guid.Empty;
            }

            // MD5 gives exactly the 16 bytes the Guid byte constructor needs, and a null or empty
            // address gives Guid.Empty.
            var hashString = MD5.Create();
            var hex = hashString.ComputeHash(Encoding.UTF8.GetBytes(value));

            return new Guid(hex);
        }

        private BluetoothDevice GetNativeById(Guid id)
        {
            // Hashes each bonded device's address on every lookup and takes the first match.
            return BluetoothAdapter.DefaultAdapter.BondedDevices.FirstOrDefault(x => GenerateGuid(x.Address) == id);
        }

        private IBarcodeScanner BuildScanner(BluetoothDevice device)
        {
            if (device != null)
            {
                // Only the Id and Name are set, and the scanner's Manufacturer returns that Name.
                var scanner = new SocketMobileScanner
                {
                    Id = GenerateGuid(device.Address),
                    Name = device.Name
                };

                return scanner;
            }

            return null;
        }

        private async void OnScannerConnected(BluetoothDevice device)
        {
            // Auto-registers only when the persisted PairedScannerId parses as a Guid, a bonded
            // device has that Id and the connected device's address hashes to it. Other devices,
            // or a missing IPersist, are ignored.
            if (TinyIoCContainer.Current.TryResolve(out IPersist persist))
            {
                if (Guid.TryParse(persist.GetValue("PairedScannerId"), out var scannerId) &&
                    TryGetScanner(scannerId, out var scanner) &&
                    scannerId.Equals(GenerateGuid(device.Address)))
                {
                    await RegisterScanner(scanner);
                }
            }
        }

        private async void OnScannerDisconnected(BluetoothDevice device)
        {
            // Only the registered scanner's disconnect counts, and it is unregistered before
            // ScannerDisconnected fires.
            if (RegisteredScanner?.Id == GenerateGuid(device.Address))
            {
                await UnregisterScanner(RegisteredScanner);
                ScannerDisconnected?.Invoke(this, EventArgs.Empty);
            }
        }

        public override void OnReceive(Context context, Intent intent)
        {
            // The three adapter strings re-read the status, and the device actions go to the
            // connect or disconnect handler.
            switch (intent.Action)
            {
                case "android.bluetooth.adapter.action.CONNECTION_STATE_CHANGED":
                case "android.bluetooth.adapter.action.STATE_CHANGED":
                case "android.bluetooth.adapter.extra.CONNECTION_STATE":
                    BluetoothStatusChanged?.Invoke(this, GetBluetoothStatus());
                    break;
                case "android.bluetooth.device.action.ACL_DISCONNECTED":
                case "android.bluetooth.device.action.ACL_DISCONNECT_REQUESTED":
                    RunAction(intent, OnScannerDisconnected);
                    break;
                case "android.bluetooth.device.action.ACL_CONNECTED":
                    RunAction(intent, OnScannerConnected);
                    break;
            }
        }

        private void RunAction(Intent intent, Action<BluetoothDevice> action)
        {
            // The device comes from the ExtraDevice extra, so intents without one are ignored.
            if (intent.GetParcelableExtra(BluetoothDevice.ExtraDevice) is BluetoothDevice device && action != null)
            {
                action(device);
            }
        }
    }
}
