// Stand-in for android.media.browse.MediaBrowser (the part the app uses): one item of a browsed media
// tree, playable or browsable; a browser connects to a service and tells its callback once connected.
namespace Android.Media.Browse
{
    public sealed partial class MediaBrowser : Java.Lang.Object
    {
        readonly ConnectionCallback callback;

        public MediaBrowser(global::Android.Content.Context context, global::Android.Content.ComponentName serviceComponent, ConnectionCallback callback, global::Android.OS.Bundle rootHints)
        {
            ServiceComponent = serviceComponent;
            this.callback = callback;
        }

        public global::Android.Content.ComponentName ServiceComponent { get; }
        public bool IsConnected { get; private set; }

        public void Connect()
        {
            // Connects at once and calls OnConnected before returning, whereas Android binds to
            // the service and calls back later.
            IsConnected = true;
            callback.OnConnected();
        }

        public void Disconnect() => IsConnected = false;

        public class ConnectionCallback : Java.Lang.Object
        {
            public virtual void OnConnected() { }
        }

        public partial class MediaItem : Java.Lang.Object
        {
            /// <summary>
            /// No checks are made here, whereas Android throws when the description is null or its
            /// media ID is empty.
            /// </summary>
            public MediaItem(MediaDescription description, MediaItemFlags flags)
            {
                Description = description;
                Flags = flags;
            }

            public MediaDescription Description { get; }
            public MediaItemFlags Flags { get; }
            public string MediaId => Description.MediaId;
            public bool IsPlayable => (Flags & MediaItemFlags.Playable) != 0;
            public bool IsBrowsable => (Flags & MediaItemFlags.Browsable) != 0;
        }
    }

    [System.Flags]
    public enum MediaItemFlags
    {
        Browsable = 1,
        Playable = 2
    }
}
