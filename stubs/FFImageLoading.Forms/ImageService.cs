// Stand-in for FFImageLoading's image service (Xamarin.FFImageLoading; not served by any registry here): LoadStream
// starts a load task for a stream source; its Stream is what the image then reads.
namespace FFImageLoading
{
    public interface IImageService
    {
        TaskParameter LoadStream(Func<CancellationToken, Task<Stream>> stream);
    }

    public class ImageService : IImageService
    {
        public static IImageService Instance { get; } = new ImageService();

        public TaskParameter LoadStream(Func<CancellationToken, Task<Stream>> stream) => new TaskParameter { Stream = stream };
    }

    public class TaskParameter
    {
        public Func<CancellationToken, Task<Stream>> Stream { get; internal set; }
    }
}
