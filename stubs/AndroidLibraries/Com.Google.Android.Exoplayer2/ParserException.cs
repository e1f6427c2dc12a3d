// Stand-in for ExoPlayer 2.1x ParserException: media data that can't be parsed.
namespace Com.Google.Android.Exoplayer2
{
    public partial class ParserException : Java.IO.IOException
    {
        public ParserException(string message) : base(message) { }
    }
}
