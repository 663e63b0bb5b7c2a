using System;
using System.Threading.Tasks;

using CALNOREN.Card.Reader.Core.Models;

namespace CALNOREN.Card.Reader.Core.Interfaces
{
    /// <summary>
    /// Represents a card reader whose configuration, firmware and key profile are updated over the air.
    /// </summary>
    public interface IUpdateOverAir
    {
        Action<string>? OnOTAProgress { get; set; }

        Task<OTATargets> CheckForUpdates();

        Task<OTAUpdateResult> UpdateConfig(string? targetVersion);

        Task<OTAUpdateResult> UpdateFirmware(string? targetVersion);

        Task<OTAUpdateResult> UpdateKeyProfile(string? targetVersion);
    }
}
