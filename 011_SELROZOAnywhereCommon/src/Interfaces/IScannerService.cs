using System.Threading.Tasks;
using System.Collections.Generic;
using System;

namespace SELROZO.Anywhere.Common.Interfaces
{
    public interface IScannerService
    {
        /// <summary>
        /// Gets the current Bluetooth Adapter Status
        /// </summary>
        BluetoothStatus GetBluetoothStatus();

        /// <summary>
        /// Gets the currently registered scanner
        /// </summary>
        IBarcodeScanner RegisteredScanner { get; }

        /// <summary>
        /// Gets the currently available scanners
        /// </summary>
        IReadOnlyList<IBarcodeScanner> GetAvailableScanners();

        /// <summary>
        /// Tries to get a scanner by Id
        /// </summary>
        IBarcodeScanner GetScanner(Guid id);

        /// <summary>
        /// Tries to get a scanner by Id
        /// </summary>
        bool TryGetScanner(Guid id, out IBarcodeScanner scanner);

        /// <summary>
        /// Calls Intent to launch the Bluetooth Settings
        /// </summary>
        void GoToBluetoothSettings();

        /// <summary>
        /// Tries to Ensure we have the proper Permissions to work with Bluetooth
        /// </summary>
        void GetBluetoothPermission();

        /// <summary>
        /// Gets a List of the Currently Not Allowed Permissions for using Bluetooth
        /// </summary>
        List<string> NotAllowedPermissions();

        /// <summary>
        /// Registers a Scanner, will automatically unregister any currently registered scanner.
        /// </summary>
        Task<bool> RegisterScanner(IBarcodeScanner scanner);

        /// <summary>
        /// Unregisters the currently registered scanner
        /// </summary>
        Task<bool> UnregisterScanner(IBarcodeScanner scanner);

        /// <summary>
        /// Fires when Bluetooth turns On/Off, when Scanner connects/disconnects, or when permissions for app change.
        /// </summary>
        event EventHandler<BluetoothStatus> BluetoothStatusChanged;

        /// <summary>
        /// Fires if the current scanner disconnects
        /// </summary>
        event EventHandler ScannerDisconnected;

        /// <summary>
        /// Fires when a new scanner registers
        /// </summary>
        event EventHandler ScannerRegistered;
    }
}
