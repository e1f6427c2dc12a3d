// Stand-in for Java.IO.IOException (part used by the libraries 004-012): base of the data source
// errors of the ExoPlayer stand-in.
namespace Java.IO
{
    public partial class IOException : Java.Lang.Exception
    {
        public IOException() { }
        public IOException(string message) : base(message) { }
    }
}
