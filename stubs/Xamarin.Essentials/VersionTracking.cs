// Stand-in for Xamarin.Essentials.VersionTracking (the served package's net build throws): the versions this app has
// run as are kept in versionTracking.json in FileSystem.AppDataDirectory. The current version is the version of the
// program that runs (the entry assembly: stubs/Host in place of the Android package).
using System.Reflection;
using System.Text.Json;

namespace Xamarin.Essentials
{
    public static class VersionTracking
    {
        private const string FileName = "versionTracking.json";
        private static readonly object Lock = new object();
        private static bool _tracked;
        private static bool _isFirstLaunchForCurrentVersion;

        public static string CurrentVersion
        {
            get
            {
                var assembly = Assembly.GetEntryAssembly();
                var informational = assembly?.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion;
                if (!string.IsNullOrEmpty(informational))
                {
                    return informational.Split('+')[0];
                }

                return assembly?.GetName().Version?.ToString() ?? "1.0.0";
            }
        }

        public static bool IsFirstLaunchForCurrentVersion
        {
            get
            {
                Track();
                return _isFirstLaunchForCurrentVersion;
            }
        }

        public static void Track()
        {
            lock (Lock)
            {
                if (_tracked)
                {
                    return;
                }

                var path = Path.Combine(FileSystem.AppDataDirectory, FileName);
                var versions = File.Exists(path)
                    ? JsonSerializer.Deserialize<List<string>>(File.ReadAllText(path)) ?? new List<string>()
                    : new List<string>();
                var current = CurrentVersion;
                _isFirstLaunchForCurrentVersion = !versions.Contains(current);
                if (_isFirstLaunchForCurrentVersion)
                {
                    versions.Add(current);
                    File.WriteAllText(path, JsonSerializer.Serialize(versions));
                }

                _tracked = true;
            }
        }
    }
}
