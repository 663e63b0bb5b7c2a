/*
 * Holds reader status, identifiers, versions, key serial numbers and feature flags as plain
 * settable properties with no validation or logic.
 */
namespace CALNOREN.Card.Reader.Core.Models
{
    public class DeviceInfo
    {
        public double BatteryLevel { get; set; }
        public int BatteryPercentage { get; set; }
        public string? Bid { get; set; }
        public string? ProductID { get; set; }
        public string? SerialNumber { get; set; }
        public string? Uid { get; set; }
        public string? VendorId { get; set; }
        public string? SdkVersion { get; set; }
        public string? HardwareVersion { get; set; }
        public string? BootloaderVersion { get; set; }
        /// <summary>
        /// OTATargets compares this and DeviceSettingVersion with its target versions; when either
        /// is null, no update of that kind is reported.
        /// </summary>
        public string? FirmwareVersion { get; set; }
        public string? DeviceSettingVersion { get; set; }
        public string? TerminalSettingVersion { get; set; }
        public string? CaKeyVersion { get; set; }
        public string? FormatID { get; set; }
        public bool IsCharging { get; set; }
        public bool IsUsbConnected { get; set; }
        public string? PinKsn { get; set; }
        public string? EmvKsn { get; set; }
        public string? TrackKsn { get; set; }
        public string? MacKsn { get; set; }
        
        public bool SupportsNfc { get; set; }
        public bool SupportsPowerSaving { get; set; }
        public bool SupportsSoftwarePinPad { get; set; }
    }
}
