// Stand-in for Xamarin.Essentials.Permissions (the served package's net build throws): a desktop user's programs are
// not asked for runtime permissions, so what the user can reach is granted: the camera, storage, microphone and
// location checks and requests all answer Granted.
namespace Xamarin.Essentials
{
    public static class Permissions
    {
        public static Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : BasePermission, new()
            => new TPermission().CheckStatusAsync();

        public static Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : BasePermission, new()
            => new TPermission().RequestAsync();

        public abstract class BasePermission
        {
            public virtual Task<PermissionStatus> CheckStatusAsync() => Task.FromResult(PermissionStatus.Granted);

            public virtual Task<PermissionStatus> RequestAsync() => CheckStatusAsync();
        }

        public class Camera : BasePermission
        {
        }

        public class StorageRead : BasePermission
        {
        }

        public class StorageWrite : BasePermission
        {
        }

        public class Microphone : BasePermission
        {
        }

        public class LocationWhenInUse : BasePermission
        {
        }
    }
}
