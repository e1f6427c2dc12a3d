// Stand-in for Mono.Android's conversion of a managed array of Java strings to a Java array object.
namespace Java.Lang
{
    public partial class Object
    {
        public static implicit operator Object(String[] value) => value == null ? null : new ArrayObject<String>(value);
    }

    /// <summary>A Java array holding managed peers.</summary>
    public sealed partial class ArrayObject<T> : Object
    {
        public ArrayObject(T[] items) { Items = items; }

        public T[] Items { get; }
    }
}
