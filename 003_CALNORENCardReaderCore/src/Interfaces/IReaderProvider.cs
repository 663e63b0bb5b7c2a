using System;
using System.Threading.Tasks;

using CALNOREN.Card.Reader.Core.Enums;
using CALNOREN.Card.Reader.Core.Models;

namespace CALNOREN.Card.Reader.Core.Interfaces
{
    /// <summary>
    /// Represents a card reader.
    /// </summary>
    public interface IReaderProvider
    {
        Action<ReaderError>? OnReaderError { get; set; }

        Action? OnTimeout { get; set; }

        Action<LogInfo>? OnLog { get; set; }

        Action<BatteryStatus>? OnBatteryStatusChanged { get; set; }

        IDevice CurrentDevice { get; set; }

        /// <summary>
        /// Gets whether the reader lies outside the app's own card flow (a terminal that takes the card itself).
        /// </summary>
        bool OutOfScope { get; }

        Task<DeviceInfo?> GetDeviceInfo();

        bool IsConnected();

        Task<bool> WaitForCard(int timeout, decimal amount = 0.00m, string? referenceNumber = null,
            CheckCardMode mode = CheckCardMode.SwipeOrInsertOrTap, TransactionType transactionType = TransactionType.Sale);

        Task<bool> StopWaitForCard(bool reset = false);
    }
}
