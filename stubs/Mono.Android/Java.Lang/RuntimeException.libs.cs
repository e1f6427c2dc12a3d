// Stand-in for Java.Lang.RuntimeException (part used by the libraries 004-012): thrown and caught with a message.
namespace Java.Lang
{
    public partial class RuntimeException : Exception
    {
        public RuntimeException() { }
        public RuntimeException(string message) : base(message) { }
    }
}
