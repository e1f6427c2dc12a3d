// Stand-in for android.media.browse.MediaBrowser (the part the app uses): one item of a browsed media
// tree, playable or browsable.
namespace Android.Media.Browse
{
    public sealed partial class MediaBrowser : Java.Lang.Object
    {
        public partial class MediaItem : Java.Lang.Object
        {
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
