// Stand-in for ExoPlayer 2.1x DataSource.Factory.
namespace Com.Google.Android.Exoplayer2.Upstream
{
    public partial interface IDataSourceFactory : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
    {
        IDataSource CreateDataSource();
    }
}
