// Stand-in for java.lang.Throwable, as an uncaught-exception handler receives it.
namespace Java.Lang
{
    public partial class Throwable : global::System.Exception
    {
        public Throwable() { }

        public Throwable(string message) : base(message) { }
    }
}
