// Stand-in for java.lang.Class as Mono.Android exposes it: the Java class of a managed peer type.
namespace Java.Lang
{
    public sealed partial class Class : Object
    {
        Class(System.Type type) { Type = type; }

        public System.Type Type { get; }

        public string Name => Type.FullName;

        public static Class FromType(System.Type type) => new Class(type);
    }
}
