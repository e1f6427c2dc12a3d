// Stand-in for Android.Content.Res.Configuration.
namespace Android.Content.Res
{
    public partial class Configuration : Java.Lang.Object
    {
        /// <summary>
        /// Android's new Configuration starts with undefined orientation and 0 for both screen
        /// sizes.
        /// </summary>
        public Orientation Orientation { get; set; } = Orientation.Portrait;

        public float FontScale { get; set; } = 1f;

        public int ScreenWidthDp { get; set; } = 411;

        public int ScreenHeightDp { get; set; } = 846;
    }
}
