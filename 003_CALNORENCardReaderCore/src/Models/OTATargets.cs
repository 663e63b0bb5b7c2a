using System;

using CALNOREN.Card.Reader.Core.Enums;
using CALNOREN.Card.Reader.Core.Interfaces;

namespace CALNOREN.Card.Reader.Core.Models
{
    /// <summary>
    /// Represents a collection of Over-The-Air (OTA) targets.
    /// </summary>
    public class OTATargets
    {
        private readonly IDevice _device;

        /// <summary>
        /// Initializes a new instance of the <see cref="OTATargets"/> class.
        /// </summary>
        /// <param name="device">The device associated with the OTA targets.</param>
        public OTATargets(IDevice device)
        {
            this._device = device;
        }

        /// <summary>
        /// Gets or sets the result of the OTA process.
        /// </summary>
        public OTAResult OTAResult { get; set; }

        /// <summary>
        /// Gets or sets the target configuration version.
        /// </summary>
        public string? TargetConfigVersion { get; set; }

        /// <summary>
        /// Gets or sets the target firmware version.
        /// </summary>
        public string? TargetFirmwareVersion { get; set; }

        /// <summary>
        /// Gets or sets the target key profile.
        /// </summary>
        public string? TargetKeyProfile { get; set; }

        /// <summary>
        /// Gets a value indicating whether there are any available updates (firmware, key profile, or configuration).
        /// </summary>
        public bool HasUpdates => this.HasFirmwareUpdate || this.HasKeyProfileUpdate || this.HasConfigUpdate;

        /// <summary>
        /// Gets a value indicating whether there is a firmware update available.
        /// </summary>
        public bool HasFirmwareUpdate => !string.IsNullOrEmpty(this.TargetFirmwareVersion) && this._device?.DeviceInfo?.FirmwareVersion?.Equals(this.TargetFirmwareVersion) == false;

        /// <summary>
        /// Gets a value indicating whether there is a key profile update available.
        /// </summary>
        public bool HasKeyProfileUpdate => false;

        /// <summary>
        /// Gets a value indicating whether there is a configuration update available.
        /// </summary>
        public bool HasConfigUpdate => !string.IsNullOrEmpty(this.TargetConfigVersion) && this._device?.DeviceInfo?.DeviceSettingVersion?.Equals(this.TargetConfigVersion) == false;
    }
}
