// Stand-in for Android.OS.Build (the widget layer's part: the SDK level of the stand-in device, Android 10).
namespace Android.OS
{
    public partial class Build : Java.Lang.Object
    {
        public partial class VERSION : Java.Lang.Object
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Q;
        }
    }
}
