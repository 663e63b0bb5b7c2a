// Stand-in for Xamarin.Forms' Android isolated storage (where image sources cache downloads): a folder in the app's
// data directory.
using Xamarin.Essentials;
using Xamarin.Forms.Internals;

namespace SELROZO.Anywhere.Host
{
    public class HostIsolatedStorage : IIsolatedStorageFile
    {
        private static string Root => Path.Combine(FileSystem.AppDataDirectory, "IsolatedStorage");

        private static string Full(string path) => Path.Combine(Root, path.TrimStart('/', '\\'));

        public Task CreateDirectoryAsync(string path)
        {
            Directory.CreateDirectory(Full(path));
            return Task.CompletedTask;
        }

        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));

        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));

        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share)
        {
            // Missing parent folders are created here, whereas Android's Forms storage
            // (System.IO.IsolatedStorage) throws for them.
            Directory.CreateDirectory(Path.GetDirectoryName(Full(path)));
            return Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
        }
    }
}
