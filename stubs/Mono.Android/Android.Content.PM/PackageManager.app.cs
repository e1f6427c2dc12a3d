// Stand-in for android.content.pm.PackageManager (the app's part): the app's own package info, read from
// the manifest the host installed (version 1.0 unless the host says otherwise).
namespace Android.Content.PM
{
    public partial class PackageManager : global::Java.Lang.Object
    {
        public static string VersionName { get; set; } = "1.0";

        public PackageInfo GetPackageInfo(string packageName, int flags) => new PackageInfo { PackageName = packageName, VersionName = VersionName };

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags) => GetPackageInfo(packageName, (int)flags.Value);

        public sealed partial class PackageInfoFlags : global::Java.Lang.Object
        {
            PackageInfoFlags(long value) { Value = value; }

            public long Value { get; }

            public static PackageInfoFlags Of(long value) => new PackageInfoFlags(value);
        }
    }

    public partial class PackageInfo : global::Java.Lang.Object
    {
        public string PackageName { get; set; }
        public string VersionName { get; set; }
    }
}
