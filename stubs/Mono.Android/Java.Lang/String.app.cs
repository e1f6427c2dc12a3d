// Stand-in for java.lang.String as a Java peer (Mono.Android's Java.Lang.String).
namespace Java.Lang
{
    public sealed partial class String : Object
    {
        readonly string value;

        public String(string value) { this.value = value; }

        public override string ToString() => value;
    }
}
