/*
 * Produces a device identifier and caches it for the life of the instance. It first derives a
 * name-based UUID from the Android secure setting "android_id" combined with the build model and
 * manufacturer. If that gives nothing usable, it falls back to a random GUID stored in user
 * preferences. The stored GUID lets the fallback id stay the same across runs.
 */
using System;
using System.Text;
using Android.OS;
using Java.Lang;
using Java.Util;
using Cyrodor.UI.App;
using Cyrodor.UI.UserPreference;

namespace Cyrodor.UI.Device
{
    public class DeviceId : IDeviceId
    {
        internal const string KEY_GEN_DEVICE_ID = "gen_device_id";

        private readonly ISecureSettingProvider secureSettingProvider;
        private readonly IUserPreference userPreference;
        private string deviceId;

        public DeviceId(ISecureSettingProvider secureSettingProvider, IUserPreference userPreference)
        {
            this.secureSettingProvider = secureSettingProvider ?? throw new ArgumentNullException(nameof(secureSettingProvider));
            this.userPreference = userPreference ?? throw new ArgumentNullException(nameof(userPreference));
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public string GetId()
        {
            // Only a null or empty cache triggers generation. After a non-empty id is produced,
            // later calls return the same string without touching settings or preferences.
            if (string.IsNullOrEmpty(deviceId))
            {
                deviceId = GenerateDeviceId();
            }
            return deviceId;
        }

        protected virtual void Dispose(bool disposing)
        {

        }

        private string GenerateDeviceId()
        {
            string ret = GenerateDeviceIdFromAndroidId();
            // An empty string from the UUID step counts as failure here just like null, so both
            // lead to the random fallback.
            if (string.IsNullOrEmpty(ret))
            {
                ret = GenerateDeviceIdFromRandom();
            }
            return ret;
        }

        private string GenerateDeviceIdFromAndroidId()
        {
            string androidId = secureSettingProvider.GetString("android_id");

            // This exact value is treated like a missing id, which sends generation to the random
            // fallback.
            const string KNOWN_BUGGY_ANDROID_ID = "9774d56d682e549c";
            if (string.IsNullOrEmpty(androidId) || KNOWN_BUGGY_ANDROID_ID == androidId)
            {
                return null;
            }

            string manufacture = Build.Manufacturer;
            string model = Build.Model;
            // The input is the id, then the model, then the manufacturer, each skipped when null.
            // The same device therefore always hashes the same concatenation into the same UUID.
            var digest = androidId;
            if (model != null)
            {
                digest += model;
            }
            if (manufacture != null)
            {
                digest += manufacture;
            }

            try
            {
                // UUID.NameUUIDFromBytes is deterministic for equal input bytes. Any exception is
                // turned into "" so the caller falls back instead of failing.
                return UUID.NameUUIDFromBytes(Encoding.UTF8.GetBytes(digest)).ToString();
            }
            catch (System.Exception)
            {
                return "";
            }
        }

        private string GenerateDeviceIdFromRandom()
        {
            // A previously saved GUID wins, so the random id is created only once per preference
            // store. A new one is written with ApplyChanges before being returned.
            var deviceId = userPreference.GetString(KEY_GEN_DEVICE_ID, "");
            if (!string.IsNullOrEmpty(deviceId))
            {
                return deviceId;
            }

            Guid uid = Guid.NewGuid();
            var stringUUID = uid.ToString();

            IUserPreferenceEditor editor = userPreference.Edit();
            editor.SetString(KEY_GEN_DEVICE_ID, stringUUID);
            editor.ApplyChanges();

            return stringUUID;
        }

    }
}
