// Stand-in for java.lang.Integer (the app's part): boxing through valueOf.
namespace Java.Lang
{
    public sealed partial class Integer
    {
        public static Integer ValueOf(int value) => new Integer(value);
    }
}
