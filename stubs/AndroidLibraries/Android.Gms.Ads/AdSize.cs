// Stand-in for com.google.android.gms.ads.AdSize (Play services ads 22).
namespace Android.Gms.Ads
{
    public partial class AdSize : global::Java.Lang.Object
    {
        public AdSize(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; }
        public int Height { get; }
    }
}
