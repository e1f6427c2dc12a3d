// Stand-in for Android.Media.MediaPlayer: only its listener interfaces (VideoView raises them).
namespace Android.Media
{
    public partial class MediaPlayer : Java.Lang.Object
    {
        public interface IOnPreparedListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
        {
            void OnPrepared(MediaPlayer mp);
        }

        public interface IOnErrorListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
        {
            bool OnError(MediaPlayer mp, MediaError what, int extra);
        }

        public interface IOnCompletionListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
        {
            void OnCompletion(MediaPlayer mp);
        }
    }
}
