// Stand-in for ExoPlayer 2.1x ExoPlaybackException: the type of failure and, for source errors,
// the data source's exception.
using Java.IO;

namespace Com.Google.Android.Exoplayer2
{
    public partial class ExoPlaybackException : Java.Lang.Exception
    {
        public const int TypeSource = 0;
        public const int TypeRenderer = 1;
        public const int TypeUnexpected = 2;

        ExoPlaybackException(int type, string message, IOException sourceException) : base(message)
        {
            Type = type;
            SourceException = sourceException;
        }

        public int Type { get; }

        public IOException SourceException { get; }

        public static ExoPlaybackException CreateForSource(IOException cause) => new ExoPlaybackException(TypeSource, cause.Message, cause);

        /// <summary>
        /// Drops the cause; the library keeps it and returns it from its unexpected-exception
        /// getter.
        /// </summary>
        public static ExoPlaybackException CreateForUnexpected(System.Exception cause) => new ExoPlaybackException(TypeUnexpected, cause.Message, null);
    }
}
