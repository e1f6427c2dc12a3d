// Stand-in for FFImageLoading.Work.TaskParameter: a source, its path and transformations; Into puts a drawable for it into the view at once (a null path clears the view); AsBitmapDrawableAsync loads a URL's image.
using System.Collections.Generic;
using System.Threading.Tasks;
using FFImageLoading.Drawables;

namespace FFImageLoading.Work
{
    public partial class TaskParameter
    {
        internal TaskParameter(ImageSource source, string path)
        {
            Source = source;
            Path = path;
        }

        public ImageSource Source { get; }
        public string Path { get; }
        public List<ITransformation> Transformations { get; } = new List<ITransformation>();

        public TaskParameter Transform(ITransformation transformation)
        {
            Transformations.Add(transformation);
            return this;
        }

        public TaskParameter Transform(IEnumerable<ITransformation> transformations)
        {
            Transformations.AddRange(transformations);
            return this;
        }

        public IScheduledWork Into(global::Android.Widget.ImageView imageView)
        {
            imageView.SetImageDrawable(Path == null ? null : new SelfDisposingBitmapDrawable(this));
            return new ScheduledWork();
        }

        /// <summary>A URL is downloaded, or taken from the memory cache, and decoded (an answer that is no image fails the load); other sources give a drawable at once.</summary>
        public async Task<SelfDisposingBitmapDrawable> AsBitmapDrawableAsync()
        {
            if (Source != ImageSource.Url)
                return new SelfDisposingBitmapDrawable(this);
            if (!ImageService.Instance.MemoryCache.TryGetValue(Path, out byte[] data))
                data = await Http.GetByteArrayAsync(Path).ConfigureAwait(false);
            var bitmap = global::Android.Graphics.BitmapFactory.DecodeByteArray(data, 0, data.Length)
                ?? throw new System.IO.InvalidDataException("Not an image: " + Path);
            ImageService.Instance.MemoryCache[Path] = data;
            return new SelfDisposingBitmapDrawable(global::Android.Content.Res.Resources.System, bitmap);
        }

        private static readonly System.Net.Http.HttpClient Http = new System.Net.Http.HttpClient();

        private sealed class ScheduledWork : IScheduledWork
        {
            public bool IsCancelled { get; private set; }
            public bool IsCompleted => true;
            public void Cancel() => IsCancelled = true;
        }
    }
}
