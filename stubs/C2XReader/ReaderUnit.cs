// Stand-in for the C2X/C3X reader hardware behind 004's C2XReader: one reader in Bluetooth range of the stand-in, with
// what it holds (name, serial number, installed firmware, configuration and key profile, battery level) and its data
// key: it counts its reads in a key serial number, encrypts track data and signs chip data with a key of its own.
using System.Security.Cryptography;
using System.Text;
using CALNOREN.Card.Reader.Core.Models;

namespace CALNOREN.Card.Reader.Devices.C2X;

public sealed class ReaderUnit
{
    private readonly byte[] _key = RandomNumberGenerator.GetBytes(32);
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

    /// <summary>
    /// Encrypts track data with the reader's key (AES-CBC, a fresh IV before the cipher text).
    /// </summary>
    internal byte[] Encrypt(string data)
    {
        using var aes = Aes.Create();
        aes.Key = _key;
        var iv = RandomNumberGenerator.GetBytes(16);
        return iv.Concat(aes.EncryptCbc(Encoding.ASCII.GetBytes(data), iv)).ToArray();
    }

    /// <summary>
    /// Gives an 8-byte cryptogram over the data, keyed with the reader's key.
    /// </summary>
    internal string Cryptogram(string data)
        => Convert.ToHexString(HMACSHA256.HashData(_key, Encoding.ASCII.GetBytes(data)), 0, 8);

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
