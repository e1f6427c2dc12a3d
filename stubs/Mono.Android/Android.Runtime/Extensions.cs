// Stand-in for Android.Runtime.Extensions: JavaCast, which here is a plain managed cast.
namespace Android.Runtime
{
    public static partial class Extensions
    {
        public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject => (TResult)instance;
    }
}
