// Stand-in for Android.Content.Res.Resources: display metrics and configuration of a phone in
// portrait (1080 x 2220 px at density 2.625).
namespace Android.Content.Res
{
    public partial class Resources : Java.Lang.Object
    {
        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();

        public Configuration Configuration { get; } = new Configuration();
    }
}
