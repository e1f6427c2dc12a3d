// Stand-in for Java.Lang.Exception (Java.Lang.Throwable is folded into it).
namespace Java.Lang
{
    public partial class Exception : System.Exception
    {
        public Exception() { }

        public Exception(string message) : base(message) { }
    }
}
