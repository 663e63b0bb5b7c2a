// Stand-in for 004's C2XReader (the C2X/C3X card reader over the vendor's Android-only SDK): a simulated reader that
// stands in for the device, not a rebuild of the SDK. This part: updates over the air. The vendor's OTA server (the
// address Init gets) can't be reached here, so the releases it offers per model are held in OtaReleases. A check
// gives the versions the connected reader lacks; an update reports its progress, installs the version and restarts
// the reader, which drops the Bluetooth connection until the app connects again.
using CALNOREN.Card.Reader.Core.Enums;
using CALNOREN.Card.Reader.Core.Models;

namespace CALNOREN.Card.Reader.Devices.C2X;

public sealed partial class C2XReader
{
    private static readonly TimeSpan ProgressStep = TimeSpan.FromMilliseconds(500);

    private string _otaServerUrl;

    public Action<string> OnOTAProgress { get; set; }

    /// <summary>
    /// Gets the releases the OTA server offers, by model (the first five characters of the serial number).
    /// </summary>
    public IDictionary<string, OtaRelease> OtaReleases { get; } = new Dictionary<string, OtaRelease>
    {
        { "CHB20", new OtaRelease { ConfigVersion = "ANHE_CALNOREN_v23", FirmwareVersion = "1.1.5", KeyProfile = "CALNOREN_DUKPT_1" } },
        { "CHB2A", new OtaRelease { ConfigVersion = "ANHE_CALNOREN_v1", FirmwareVersion = "1.1.5", KeyProfile = "CALNOREN_DUKPT_1" } },
        { "CHB30", new OtaRelease { ConfigVersion = "ANHE_CALNOREN_v6", FirmwareVersion = "1.1.5", KeyProfile = "CALNOREN_DUKPT_1" } }
    };

    public Task<OTATargets> CheckForUpdates()
    {
        ReaderUnit unit;
        lock (_gate)
        {
            unit = _connected;
        }

        var targets = new OTATargets(CurrentDevice);
        if (unit == null)
        {
            targets.OTAResult = OTAResult.DeviceNotConnected;
        }
        else if (_otaServerUrl == null)
        {
            targets.OTAResult = OTAResult.SetupError;
        }
        else if (!OtaReleases.TryGetValue(unit.Model, out var release))
        {
            targets.OTAResult = OTAResult.DeviceNotSupported;
        }
        else
        {
            DeviceOf(unit).DeviceInfo = unit.Info();
            targets.OTAResult = OTAResult.Success;
            targets.TargetConfigVersion = release.ConfigVersion;
            targets.TargetFirmwareVersion = release.FirmwareVersion;
            targets.TargetKeyProfile = release.KeyProfile;
        }

        Log("OTA targets returned", LogType.GeneralInformation, new Dictionary<string, string>
        {
            { "Result", $"{targets.OTAResult}" }, { "Config", targets.TargetConfigVersion ?? string.Empty },
            { "Firmware", targets.TargetFirmwareVersion ?? string.Empty }, { "KeyProfile", targets.TargetKeyProfile ?? string.Empty }
        });
        return Task.FromResult(targets);
    }

    public Task<OTAUpdateResult> UpdateConfig(string targetVersion)
        => Update("configuration", targetVersion, r => r.ConfigVersion, u => u.ConfigVersion, (u, v) => u.ConfigVersion = v);

    public Task<OTAUpdateResult> UpdateFirmware(string targetVersion)
        => Update("firmware", targetVersion, r => r.FirmwareVersion, u => u.FirmwareVersion, (u, v) => u.FirmwareVersion = v);

    public Task<OTAUpdateResult> UpdateKeyProfile(string targetVersion)
        => Update("key profile", targetVersion, r => r.KeyProfile, u => u.KeyProfile, (u, v) => u.KeyProfile = v);

    private async Task<OTAUpdateResult> Update(string part, string targetVersion, Func<OtaRelease, string> offered,
        Func<ReaderUnit, string> installed, Action<ReaderUnit, string> install)
    {
        ReaderUnit unit;
        lock (_gate)
        {
            unit = _connected;
        }

        if (unit == null)
        {
            return Updated(part, OTAResult.DeviceNotConnected, "Device not connected");
        }

        if (_otaServerUrl == null)
        {
            return Updated(part, OTAResult.SetupError, "The OTA server is not set up");
        }

        if (!OtaReleases.TryGetValue(unit.Model, out var release))
        {
            return Updated(part, OTAResult.DeviceNotSupported, $"No releases for {unit.Model}");
        }

        var version = string.IsNullOrEmpty(targetVersion) ? offered(release) : targetVersion;
        if (version != offered(release))
        {
            return Updated(part, OTAResult.Failed, $"The OTA server has no {part} {version}");
        }

        if (installed(unit) == version)
        {
            return Updated(part, OTAResult.NoUpdateRequired, null);
        }

        for (var percent = 0; percent <= 100; percent += 10)
        {
            var progress = $"Updating {part} to {version}: {percent}%";
            Raise(() => OnOTAProgress?.Invoke(progress));
            await Task.Delay(ProgressStep).ConfigureAwait(false);
            if (!IsConnected())
            {
                return Updated(part, OTAResult.DeviceCommError, "Device disconnected during the update");
            }
        }

        install(unit, version);
        DeviceOf(unit).DeviceInfo = unit.Info();
        var result = Updated(part, OTAResult.Success, null);
        Drop(unit);
        return result;
    }

    private OTAUpdateResult Updated(string part, OTAResult result, string error)
    {
        Log($"OTA {part} update result", LogType.GeneralInformation, new Dictionary<string, string> { { "Result", $"{result}" }, { "Error", error ?? string.Empty } });
        return new OTAUpdateResult { Success = result, Error = error };
    }
}
