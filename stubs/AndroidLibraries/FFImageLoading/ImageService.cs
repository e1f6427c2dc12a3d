// Stand-in for FFImageLoading.ImageService: makes load tasks and keeps the memory cache of the images
// downloaded by URL (what the app's trim-memory handler clears).
namespace FFImageLoading
{
    public partial class ImageService
    {
        public static ImageService Instance { get; } = new ImageService();

        public Work.TaskParameter LoadUrl(string url) => new Work.TaskParameter(Work.ImageSource.Url, url);
        public Work.TaskParameter LoadFile(string filepath) => new Work.TaskParameter(Work.ImageSource.Filepath, filepath);
        public Work.TaskParameter LoadCompiledResource(string resourceName) => new Work.TaskParameter(Work.ImageSource.CompiledResource, resourceName);

        internal readonly System.Collections.Concurrent.ConcurrentDictionary<string, byte[]> MemoryCache = new System.Collections.Concurrent.ConcurrentDictionary<string, byte[]>();

        /// <summary>The URLs whose images are held in memory.</summary>
        public System.Collections.Generic.ICollection<string> CachedUrls => MemoryCache.Keys;

        public void InvalidateMemoryCache() => MemoryCache.Clear();
    }
}
