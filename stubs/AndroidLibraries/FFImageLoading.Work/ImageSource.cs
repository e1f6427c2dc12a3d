// Stand-in for FFImageLoading.Work.ImageSource.
namespace FFImageLoading.Work
{
    public enum ImageSource { Filepath, Url, ApplicationBundle, CompiledResource, EmbeddedResource, Stream }
}
