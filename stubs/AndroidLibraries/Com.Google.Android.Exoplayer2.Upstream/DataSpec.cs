// Stand-in for ExoPlayer 2.1x DataSpec: the URI of the data to read.
namespace Com.Google.Android.Exoplayer2.Upstream
{
    public partial class DataSpec : Java.Lang.Object
    {
        public DataSpec(global::Android.Net.Uri uri) { Uri = uri; }

        public global::Android.Net.Uri Uri { get; }
    }
}
