// Stand-in for android.content.res.Configuration (the app's part): the UI mode (normal, car ...) and the
// locale of the device.
namespace Android.Content.Res
{
    public partial class Configuration
    {
        public UiMode UiMode { get; set; } = UiMode.TypeNormal | UiMode.NightNo;

        public global::Java.Util.Locale Locale { get; set; } = new global::Java.Util.Locale("en", "US");
    }
}
