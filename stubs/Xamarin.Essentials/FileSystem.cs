// Stand-in for Xamarin.Essentials.FileSystem (the served package's net build throws): the app's private data folder
// is a folder in this user's local application data, or the folder the APP_DATA_DIRECTORY environment variable names.
namespace Xamarin.Essentials
{
    public static class FileSystem
    {
        public const string AppDataVariable = "APP_DATA_DIRECTORY";

        public static string AppDataDirectory
        {
            get
            {
                var directory = System.Environment.GetEnvironmentVariable(AppDataVariable);
                if (string.IsNullOrWhiteSpace(directory))
                {
                    directory = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData, System.Environment.SpecialFolderOption.Create), "SELROZO.Anywhere");
                }

                Directory.CreateDirectory(directory);
                return directory;
            }
        }
    }
}
