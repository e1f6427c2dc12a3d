// Stand-in for Android.Text.Method.ITransformationMethod.
namespace Android.Text.Method
{
    public partial interface ITransformationMethod : Android.Runtime.IJavaObject
    {
    }
}
