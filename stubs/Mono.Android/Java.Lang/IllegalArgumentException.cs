// Stand-in for Java.Lang.IllegalArgumentException.
namespace Java.Lang
{
    public partial class IllegalArgumentException : RuntimeException
    {
        /// <summary>
        /// The message only goes to the managed exception base here, whereas Mono.Android's
        /// constructor also creates a Java IllegalArgumentException through JNI.
        /// </summary>
        public IllegalArgumentException(string message) : base(message) { }
    }
}
