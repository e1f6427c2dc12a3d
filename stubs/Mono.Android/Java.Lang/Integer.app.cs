// Stand-in for java.lang.Integer.
namespace Java.Lang
{
    public sealed partial class Integer : Number
    {
        Integer(int value) { Value = value; }

        public int Value { get; }

        public int IntValue() => Value;

        public static Integer ValueOf(int value) => new Integer(value);
    }
}
