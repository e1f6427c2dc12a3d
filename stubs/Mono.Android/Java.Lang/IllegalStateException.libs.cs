// Stand-in for Java.Lang.IllegalStateException (part used by the libraries 004-012): thrown and caught with a message.
namespace Java.Lang
{
    public partial class IllegalStateException : RuntimeException
    {
        public IllegalStateException() { }
        public IllegalStateException(string message) : base(message) { }
    }
}
