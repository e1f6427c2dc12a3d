// Stand-in for Android.Media.Session.MediaSession: holds whether it is active and released.
namespace Android.Media.Session
{
    public partial class MediaSession : Java.Lang.Object
    {
        public bool Active { get; set; }

        public bool IsReleased { get; private set; }

        public void Release()
        {
            Active = false;
            IsReleased = true;
        }
    }
}
