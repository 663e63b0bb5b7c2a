namespace CALNOREN.Card.Reader.Core.Interfaces
{
    /// <summary>
    /// Represents a device connected through the audio jack.
    /// </summary>
    public interface IAudioDevice
    {
    }
}
