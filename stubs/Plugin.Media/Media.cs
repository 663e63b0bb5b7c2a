// Stand-in for Xam.Plugin.Media (not served by any registry here): there is no camera or photo library here; taking
// or picking a photo gives the file the host has handed over in PhotoPath, or null (cancelled) when there is none.
using Plugin.Media.Abstractions;

namespace Plugin.Media
{
    public static class CrossMedia
    {
        public static IMedia Current { get; } = new MediaImplementation();
    }

    public class MediaImplementation : IMedia
    {
        public string PhotoPath { get; set; }

        public Task<bool> Initialize() => Task.FromResult(true);

        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options) => Task.FromResult(GetPhoto());

        public Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null) => Task.FromResult(GetPhoto());

        private MediaFile GetPhoto() => File.Exists(PhotoPath) ? new MediaFile(PhotoPath) : null;
    }
}

namespace Plugin.Media.Abstractions
{
    public interface IMedia
    {
        Task<bool> Initialize();
        Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options);
        Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null);
    }

    public class PickMediaOptions
    {
        public int MaxWidthHeight { get; set; }
        public int CompressionQuality { get; set; } = 100;
    }

    public class StoreCameraMediaOptions
    {
        public int MaxWidthHeight { get; set; }
        public int CompressionQuality { get; set; } = 100;
    }

    public class MediaFile : IDisposable
    {
        public MediaFile(string path)
        {
            Path = path;
        }

        public string Path { get; }

        public Stream GetStream() => File.OpenRead(Path);

        public void Dispose()
        {
        }
    }
}
