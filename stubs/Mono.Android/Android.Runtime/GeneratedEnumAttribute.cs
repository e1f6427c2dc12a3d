// Stand-in for Android.Runtime.GeneratedEnumAttribute (marks int parameters bound as enums).
namespace Android.Runtime
{
    public sealed partial class GeneratedEnumAttribute : System.Attribute
    {
    }
}
