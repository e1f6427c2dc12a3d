// Stand-in for ExoPlayer 2.1x UnrecognizedInputFormatException: no extractor reads the stream.
namespace Com.Google.Android.Exoplayer2.Source
{
    public partial class UnrecognizedInputFormatException : ParserException
    {
        public UnrecognizedInputFormatException(string message, global::Android.Net.Uri uri) : base(message)
        {
            Uri = uri;
        }

        public global::Android.Net.Uri Uri { get; }
    }
}
