// Stand-in for android.media.MediaDescription: how one media item shows in a list or notification.
namespace Android.Media
{
    public sealed partial class MediaDescription : Java.Lang.Object
    {
        public string MediaId { get; private set; }
        public string Title { get; private set; }
        public string Subtitle { get; private set; }
        public string Description { get; private set; }
        public global::Android.Graphics.Bitmap IconBitmap { get; private set; }
        public global::Android.Net.Uri IconUri { get; private set; }

        public sealed partial class Builder : Java.Lang.Object
        {
            readonly MediaDescription description = new MediaDescription();

            public Builder SetMediaId(string mediaId) { description.MediaId = mediaId; return this; }
            public Builder SetTitle(string title) { description.Title = title; return this; }
            public Builder SetSubtitle(string subtitle) { description.Subtitle = subtitle; return this; }
            public Builder SetDescription(string text) { description.Description = text; return this; }
            public Builder SetIconBitmap(global::Android.Graphics.Bitmap icon) { description.IconBitmap = icon; return this; }
            public Builder SetIconUri(global::Android.Net.Uri iconUri) { description.IconUri = iconUri; return this; }
            /// <summary>
            /// Returns the builder's own object, so later setter calls change it, whereas Android
            /// builds a new one.
            /// </summary>
            public MediaDescription Build() => description;
        }
    }
}
