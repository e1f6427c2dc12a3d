// Stand-in for FFImageLoading.ImageService: makes load tasks; nothing is downloaded or decoded here.
namespace FFImageLoading
{
    public partial class ImageService
    {
        public static ImageService Instance { get; } = new ImageService();

        public Work.TaskParameter LoadUrl(string url) => new Work.TaskParameter(Work.ImageSource.Url, url);
        public Work.TaskParameter LoadFile(string filepath) => new Work.TaskParameter(Work.ImageSource.Filepath, filepath);
        public Work.TaskParameter LoadCompiledResource(string resourceName) => new Work.TaskParameter(Work.ImageSource.CompiledResource, resourceName);

        public void InvalidateMemoryCache() { }
    }
}
