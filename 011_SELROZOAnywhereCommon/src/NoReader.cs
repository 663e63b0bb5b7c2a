/*
 * Null-object reader for when no reader is chosen. It stores the callbacks it is given but never
 * invokes them. GetDeviceInfo completes with null, IsConnected is false, WaitForCard completes
 * with false at once, and StopWaitForCard completes with true. This lets callers use it like any
 * other reader without null checks.
 */
using System;
using System.Threading.Tasks;
using CALNOREN.Card.Reader.Core.Enums;
using CALNOREN.Card.Reader.Core.Interfaces;
using CALNOREN.Card.Reader.Core.Models;

namespace SELROZO.Anywhere.Common
{
    /// <summary>
    /// The reader used when no card reader is chosen: it has no device and never reads a card.
    /// </summary>
    public class NoReader : IReaderProvider, ISwipeProvider
    {
        public Action<ReaderError> OnReaderError { get; set; }

        public Action OnTimeout { get; set; }

        public Action<LogInfo> OnLog { get; set; }

        public Action<BatteryStatus> OnBatteryStatusChanged { get; set; }

        public Action<SwipeData> OnSwipe { get; set; }

        public IDevice CurrentDevice { get; set; }

        public bool OutOfScope => false;

        public Task<DeviceInfo> GetDeviceInfo() => Task.FromResult<DeviceInfo>(null);

        public bool IsConnected() => false;

        public Task<bool> WaitForCard(int timeout, decimal amount = 0.00m, string referenceNumber = null,
            CheckCardMode mode = CheckCardMode.SwipeOrInsertOrTap, TransactionType transactionType = TransactionType.Sale)
            => Task.FromResult(false);

        /// <summary>
        /// Completes with true immediately, because there is never a pending wait to stop.
        /// </summary>
        public Task<bool> StopWaitForCard(bool reset = false) => Task.FromResult(true);
    }
}
