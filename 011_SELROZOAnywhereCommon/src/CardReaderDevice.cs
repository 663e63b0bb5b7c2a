/*
 * Bindable wrapper around a scanned IDevice for the settings list. Setting Device also raises
 * change notices for DeviceName and Firmware, because both are derived from it, so bound views
 * refresh all three. IsConnected and IsSelected are independent flags.
 */
using CALNOREN.Card.Reader.Core.Interfaces;
using SELROZO.Anywhere.Core;

namespace SELROZO.Anywhere.Common
{
    /// <summary>
    /// A card reader device found by a Bluetooth scan, as the settings list shows it.
    /// </summary>
    public class CardReaderDevice : Notifier
    {
        private IDevice _device;
        private bool _isConnected;
        private bool _isSelected;

        public IDevice Device
        {
            get => _device;
            set
            {
                SetProperty(ref _device, value);
                RaisePropertyChanged(nameof(DeviceName));
                RaisePropertyChanged(nameof(Firmware));
            }
        }

        public string DeviceName => Device?.Name;

        public string Firmware => Device?.DeviceInfo?.FirmwareVersion;

        public bool IsConnected
        {
            get => _isConnected;
            set => SetProperty(ref _isConnected, value);
        }

        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }

        /// <summary>
        /// Returns null when no device is set, because DeviceName is null then.
        /// </summary>
        public override string ToString() => DeviceName;
    }
}
