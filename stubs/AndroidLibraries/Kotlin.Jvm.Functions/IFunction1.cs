// Stand-in for kotlin.jvm.functions.Function1 (Xamarin.Kotlin.StdLib binding): a one-argument callback.
namespace Kotlin.Jvm.Functions
{
    public partial interface IFunction1 : global::Android.Runtime.IJavaObject
    {
        global::Java.Lang.Object Invoke(global::Java.Lang.Object p0);
    }
}
