// Stand-in for Java.Lang.Integer.
namespace Java.Lang
{
    public sealed partial class Integer : Number
    {
        /// <summary>
        /// The number is kept only in a managed property here, whereas Mono.Android's constructor
        /// creates a java.lang.Integer in the Java VM.
        /// </summary>
        public Integer(int value) { Value = value; }
        public int Value { get; }
        public int IntValue() => Value;
        public static implicit operator Integer(int value) => new Integer(value);
        public static explicit operator int(Integer value) => value.Value;
    }
}
