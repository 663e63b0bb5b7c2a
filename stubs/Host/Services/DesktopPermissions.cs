// Stand-in for the Android card reader platform's permissions (what CALNOREN.Card.Reader.Platform.Init sets up on
// Android: the runtime Bluetooth and microphone permissions). A desktop program has no runtime permissions to ask
// for: Bluetooth and audio are granted.
using CALNOREN.Card.Reader.Core.Interfaces;

namespace SELROZO.Anywhere.Host.Services
{
    public class DesktopPermissions : IPermissions
    {
        public bool HasBluetoothPermission() => true;

        public Task<bool> RequestBluetoothPermissionAsync() => Task.FromResult(true);

        public bool HasAudioPermission() => true;

        public Task<bool> RequestAudioPermissionAsync() => Task.FromResult(true);
    }
}
