// Stand-in for Java.Lang.RuntimeException.
namespace Java.Lang
{
    public partial class RuntimeException : Exception
    {
        /// <summary>
        /// The body is empty here, whereas Mono.Android's constructor creates a Java
        /// RuntimeException instance through JNI.
        /// </summary>
        public RuntimeException() { }

        public RuntimeException(string message) : base(message) { }
    }
}
