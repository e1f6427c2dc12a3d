// Stand-in for FFImageLoading.Work.TaskParameter: a source, its path and transformations; Into puts a drawable for it into the view at once (a null path clears the view).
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

        public Task<SelfDisposingBitmapDrawable> AsBitmapDrawableAsync() => Task.FromResult(new SelfDisposingBitmapDrawable(this));

        private sealed class ScheduledWork : IScheduledWork
        {
            public bool IsCancelled { get; private set; }
            public bool IsCompleted => true;
            public void Cancel() => IsCancelled = true;
        }
    }
}
