// Stand-in for Android.Manifest: permission names.
namespace Android
{
    public sealed partial class Manifest : Java.Lang.Object
    {
        public sealed partial class Permission : Java.Lang.Object
        {
            public const string Camera = "android.permission.CAMERA";
            public const string RecordAudio = "android.permission.RECORD_AUDIO";
        }
    }
}
