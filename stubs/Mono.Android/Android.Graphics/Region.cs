// Stand-in for Android.Graphics.Region: only its clip operations.
namespace Android.Graphics
{
    public partial class Region : Java.Lang.Object
    {
        public enum Op
        {
            Difference = 0,
            Intersect = 1,
            Union = 2,
            Xor = 3,
            ReverseDifference = 4,
            Replace = 5,
        }
    }
}
