// Stand-in for ExoPlayer 2.1x HttpDataSource.HttpDataSourceException: an HTTP read failed.
namespace Com.Google.Android.Exoplayer2.Upstream
{
    public partial class HttpDataSourceHttpDataSourceException : Java.IO.IOException
    {
        public HttpDataSourceHttpDataSourceException(string message, DataSpec dataSpec) : base(message)
        {
            DataSpec = dataSpec;
        }

        public DataSpec DataSpec { get; }
    }
}
