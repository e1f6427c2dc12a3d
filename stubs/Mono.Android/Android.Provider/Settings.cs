// Stand-in for Android.Provider.Settings: Secure and System values live in the content
// resolver's settings table. android_id has a fixed value for this stand-in device.
using Android.Content;

namespace Android.Provider
{
    public partial class Settings : Java.Lang.Object
    {
        public partial class Secure : Java.Lang.Object
        {
            public const string AndroidId = "android_id";

            public static string GetString(ContentResolver resolver, string name)
            {
                lock (resolver.Settings)
                {
                    if (name == AndroidId && !resolver.Settings.ContainsKey("secure/" + name))
                        return "5c1f3e2a9b7d4e60";
                    return resolver.Settings.TryGetValue("secure/" + name, out string value) ? value : null;
                }
            }

            /// <summary>A null value removes the setting (android_id then reads as this device's own again).</summary>
            public static bool PutString(ContentResolver resolver, string name, string value)
            {
                lock (resolver.Settings)
                {
                    if (value == null)
                        resolver.Settings.Remove("secure/" + name);
                    else
                        resolver.Settings["secure/" + name] = value;
                }
                // Always true here, whereas on Android an app without WRITE_SECURE_SETTINGS gets a
                // SecurityException.
                return true;
            }
        }

        public partial class System : Java.Lang.Object
        {
            public const string AccelerometerRotation = "accelerometer_rotation";

            public static int GetInt(ContentResolver resolver, string name, int def)
            {
                // A stored value that is not an integer throws FormatException here, where Android
                // returns def.
                lock (resolver.Settings)
                    return resolver.Settings.TryGetValue("system/" + name, out string value) ? int.Parse(value) : def;
            }

            public static bool PutInt(ContentResolver resolver, string name, int value)
            {
                lock (resolver.Settings) resolver.Settings["system/" + name] = value.ToString();
                resolver.NotifyChange(GetUriFor(name), null);
                return true;
            }

            public static Android.Net.Uri GetUriFor(string name) => Android.Net.Uri.Parse("content://settings/system/" + name);
        }
    }
}
