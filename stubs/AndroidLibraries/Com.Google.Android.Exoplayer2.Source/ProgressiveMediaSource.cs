// Stand-in for ExoPlayer 2.1x ProgressiveMediaSource (and its Factory): one media file read
// from its URI through the factory's data source.
using Com.Google.Android.Exoplayer2.Upstream;

namespace Com.Google.Android.Exoplayer2.Source
{
    public partial class ProgressiveMediaSource : Java.Lang.Object, IMediaSource
    {
        ProgressiveMediaSource(IDataSourceFactory dataSourceFactory, global::Android.Net.Uri uri)
        {
            DataSourceFactory = dataSourceFactory;
            Uri = uri;
        }

        public IDataSourceFactory DataSourceFactory { get; }

        public global::Android.Net.Uri Uri { get; }

        public partial class Factory : Java.Lang.Object
        {
            readonly IDataSourceFactory dataSourceFactory;

            public Factory(IDataSourceFactory dataSourceFactory)
            {
                this.dataSourceFactory = dataSourceFactory;
            }

            public ProgressiveMediaSource CreateMediaSource(global::Android.Net.Uri uri) => new ProgressiveMediaSource(dataSourceFactory, uri);
        }
    }
}
