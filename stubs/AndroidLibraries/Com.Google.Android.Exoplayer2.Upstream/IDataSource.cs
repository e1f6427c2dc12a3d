// Stand-in for ExoPlayer 2.1x DataSource: opens a DataSpec and reads its bytes.
namespace Com.Google.Android.Exoplayer2.Upstream
{
    public partial interface IDataSource : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
    {
        long Open(DataSpec dataSpec);
        int Read(byte[] buffer, int offset, int readLength);
        void Close();
    }
}
