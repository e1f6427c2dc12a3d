// Stand-in for Java.Lang.Throwable (part used by the libraries 004-012): thrown and caught with a message.
namespace Java.Lang
{
    public partial class Throwable : global::System.Exception
    {
        public Throwable() { }
        public Throwable(string message) : base(message) { }
    }
}
