// Stand-in for android.media.MediaPlayer (the app's part): the listener interfaces a video view reports
// through, and the error codes.
namespace Android.Media
{
    public partial class MediaPlayer : Java.Lang.Object
    {
        public partial interface IOnPreparedListener : global::Android.Runtime.IJavaObject
        {
            void OnPrepared(MediaPlayer mp);
        }

        public partial interface IOnCompletionListener : global::Android.Runtime.IJavaObject
        {
            void OnCompletion(MediaPlayer mp);
        }

        public partial interface IOnErrorListener : global::Android.Runtime.IJavaObject
        {
            bool OnError(MediaPlayer mp, MediaError what, int extra);
        }
    }

    public enum MediaError
    {
        Unknown = 1,
        ServerDied = 100
    }
}
