using System;
using System.Collections.Generic;

using CALNOREN.Card.Reader.Core.Models;

namespace CALNOREN.Card.Reader.Core.Interfaces
{
    /// <summary>
    /// Represents a service for handling Bluetooth operations.
    /// </summary>
    public interface IBluetoothService
    {
        /// <summary>
        /// Gets or sets the action to be invoked when Bluetooth devices arrive.
        /// </summary>
        /// <value>
        /// The action to be invoked when Bluetooth devices arrive.
        /// </value>
        Action<IEnumerable<IDevice>>? OnBluetoothDevicesArrived { get; set; }

        /// <summary>
        /// Gets or sets the action to be invoked when Bluetooth devices get disconnected.
        /// </summary>
        /// <value>
        /// The action to be invoked when Bluetooth devices get disconnected.
        /// </value>
        Action<IDevice>? OnBluetoothDisconnected { get; set; }

        /// <summary>
        /// Gets or sets the action to be invoked when Bluetooth devices get connected.
        /// </summary>
        /// <value>
        /// The action to be invoked when Bluetooth devices get connected.
        /// </value>
        Action<IDevice>? OnBluetoothConnected { get; set; }

        /// <summary>
        /// Connects to the specified Bluetooth device.
        /// </summary>
        /// <param name="device">The device to connect to.</param>
        /// <returns>A task that represents the asynchronous operation. The task result indicates whether the connection was successful.</returns>
        System.Threading.Tasks.Task<bool> ConnectBluetoothDevice(IDevice device);

        /// <summary>
        /// Connects to the specified Bluetooth device by name.
        /// </summary>
        /// <param name="name">The name of the device to connect to.</param>
        /// <returns>A task that represents the asynchronous operation. The task result indicates whether the connection was successful.</returns>
        System.Threading.Tasks.Task<bool> ConnectBluetoothDevice(string name);

        /// <summary>
        /// Starts scanning for Bluetooth devices.
        /// </summary>
        /// <param name="scanTimeout">The timeout for the scan operation, in milliseconds.</param>
        void StartBluetoothScan(int scanTimeout);

        /// <summary>
        /// Stops scanning for Bluetooth devices.
        /// </summary>
        void StopBluetoothScan();
    }
}
