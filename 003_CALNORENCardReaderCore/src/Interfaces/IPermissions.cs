using System.Threading.Tasks;

namespace CALNOREN.Card.Reader.Core.Interfaces
{
    /// <summary>
    /// Represents the permissions required by the card reader.
    /// </summary>
    public interface IPermissions
    {
        /// <summary>
        /// Checks if the card reader has the necessary Bluetooth permission.
        /// </summary>
        /// <returns>True if the card reader has Bluetooth permission; otherwise, false.</returns>
        bool HasBluetoothPermission();

        /// <summary>
        /// Requests Bluetooth permission for the card reader.
        /// </summary>
        /// <returns>True if the Bluetooth permission is granted; otherwise, false.</returns>
        Task<bool> RequestBluetoothPermissionAsync();

        /// <summary>
        /// Checks if the card reader has the necessary audio permission.
        /// </summary>
        /// <returns>True if the card reader has audio permission; otherwise, false.</returns>
        bool HasAudioPermission();

        /// <summary>
        /// Requests audio permission for the card reader.
        /// </summary>
        /// <returns>True if the audio permission is granted; otherwise, false.</returns>
        Task<bool> RequestAudioPermissionAsync();
   }
}
