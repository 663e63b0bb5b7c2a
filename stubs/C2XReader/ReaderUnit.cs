// Stand-in for the C2X/C3X reader hardware behind 004's C2XReader: one reader in Bluetooth range of the stand-in, with
// what it holds (name, serial number, installed firmware, configuration and key profile, battery level); it counts its
// reads in a key serial number.
using System.Security.Cryptography;
using System.Text;
using CALNOREN.Card.Reader.Core.Models;

namespace CALNOREN.Card.Reader.Devices.C2X;

public sealed class ReaderUnit
{
    private int _reads;

    public ReaderUnit(string name, string serialNumber)
    {
        Name = name;
        SerialNumber = serialNumber;
        Identifier = new Guid(MD5.HashData(Encoding.UTF8.GetBytes(name))).ToString();
    }

    public string Name { get; }

    /// <summary>
    /// Gets the Bluetooth identifier, stable for the name.
    /// </summary>
    public string Identifier { get; }

    /// <summary>
    /// Gets the serial number; its first five characters name the model (CHB20, CHB2A, CHB30).
    /// </summary>
    public string SerialNumber { get; }

    public string Model => SerialNumber.Length < 5 ? SerialNumber : SerialNumber.Substring(0, 5);

    public string FirmwareVersion { get; set; }

    public string ConfigVersion { get; set; }

    public string KeyProfile { get; set; }

    public int BatteryPercentage { get; set; } = 100;

    /// <summary>
    /// Gets the key serial number of the last read: a device part from the serial number, then the read counter.
    /// </summary>
    internal string Ksn => $"FFFF{Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(SerialNumber)), 0, 4)}{_reads:X8}";

    internal int Reads => _reads;

    /// <summary>
    /// Counts a read and gives its key serial number.
    /// </summary>
    internal string NextKsn()
    {
        Interlocked.Increment(ref _reads);
        return Ksn;
    }

    internal DeviceInfo Info() => new DeviceInfo
    {
        BatteryPercentage = BatteryPercentage,
        SerialNumber = SerialNumber,
        FirmwareVersion = FirmwareVersion,
        DeviceSettingVersion = ConfigVersion,
        SupportsNfc = true,
        TrackKsn = Ksn,
        EmvKsn = Ksn
    };
}

/// <summary>
/// The versions the OTA server offers for one model.
/// </summary>
public sealed class OtaRelease
{
    public string ConfigVersion { get; set; }

    public string FirmwareVersion { get; set; }

    public string KeyProfile { get; set; }
}
