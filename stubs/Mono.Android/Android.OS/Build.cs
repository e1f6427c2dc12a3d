// Stand-in for Android.OS.Build: the values of this stand-in device.
namespace Android.OS
{
    public partial class Build : Java.Lang.Object
    {
        /// <summary>
        /// These are fixed, settable values, whereas Android reads read-only fields from the
        /// device.
        /// </summary>
        public static string Manufacturer { get; set; } = "Google";

        public static string Model { get; set; } = "Pixel 6";

        public static string Brand { get; set; } = "google";

        public static string Device { get; set; } = "oriole";

        public partial class VERSION : Java.Lang.Object
        {
            public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.Tiramisu;

            public static string Release { get; set; } = "13";
        }
    }
}
