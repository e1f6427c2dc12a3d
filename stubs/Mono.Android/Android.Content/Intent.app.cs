// Stand-in for android.content.Intent (the app's part): the media button action and long extras.
namespace Android.Content
{
    public partial class Intent
    {
        public const string ActionMediaButton = "android.intent.action.MEDIA_BUTTON";

        public long GetLongExtra(string name, long defaultValue) => Extras.TryGetValue(name, out object value) && value is long l ? l : defaultValue;
    }
}
