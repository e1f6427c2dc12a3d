// Stand-in for Java.Lang.Exception (part used by the libraries 004-012): thrown and caught with a message.
namespace Java.Lang
{
    public partial class Exception : Throwable
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
    }
}
