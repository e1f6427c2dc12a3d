/*
 * Exercises AndroidUserPreferences and DeviceId over Android shared preferences files and the
 * secure android_id setting. Preferences opens a fresh wrapper over a named private file, and each
 * test uses its own file names so stored values do not carry between checks.
 */
using System;
using Android.App;
using Android.Content;
using Android.Provider;
using Cyrodor.UI.App;
using Cyrodor.UI.Device;
using Cyrodor.UI.UserPreference;
using Xunit;

namespace Wellelor.Tests.UI
{
    public class PlatformServicesTests
    {
        static AndroidUserPreferences Preferences(string file)
        {
            var preferences = new AndroidUserPreferences();
            preferences.SetUserPreferences(Application.Context.GetSharedPreferences(file, FileCreationMode.Private));
            return preferences;
        }

        [Fact]
        public void PreferencesRoundTripThroughTheSharedPreferencesFile()
        {
            var editor = Preferences("prefsRoundTrip").Edit();
            editor.SetBool("b", true);
            editor.SetInt("i", 42);
            editor.SetString("s", "text");
            editor.SetDate("d", new DateTime(2021, 3, 4, 5, 6, 7));
            // Edits are invisible to a new reader until ApplyChanges is called.
            Assert.False(Preferences("prefsRoundTrip").GetBool("b", false));
            Assert.True(editor.ApplyChanges());

            var reread = Preferences("prefsRoundTrip");
            Assert.True(reread.GetBool("b", false));
            Assert.Equal(42, reread.GetInt("i", 0));
            Assert.Equal("text", reread.GetString("s", null));
            Assert.Equal(new DateTime(2021, 3, 4, 5, 6, 7), reread.GetDate("d", DateTime.MinValue));

            var remover = reread.Edit();
            remover.RemoveValue("i");
            remover.ApplyChanges();
            // After removal the read falls back to the caller's default of -1.
            Assert.Equal(-1, reread.GetInt("i", -1));
        }

        [Fact]
        public void DeviceIdIsStableAndTheRandomFallbackIsKept()
        {
            var resolver = Application.Context.ContentResolver;
            Settings.Secure.PutString(resolver, "android_id", "0123456789abcdef");
            // Two DeviceIds with separate preference files give the same id, so it comes from
            // android_id rather than from anything stored.
            string fromAndroidId = new DeviceId(new SecureSettingProviderImpl(), Preferences("miscA")).GetId();
            Assert.Equal(fromAndroidId, new DeviceId(new SecureSettingProviderImpl(), Preferences("miscB")).GetId());
            // Pins one character of the derived id, so a change in how the id is built from
            // android_id is caught.
            Assert.Equal('3', fromAndroidId[14]);

            // With this android_id value the id differs from the one above and is saved under
            // gen_device_id, so a random id is generated instead.
            Settings.Secure.PutString(resolver, "android_id", "9774d56d682e549c");
            var first = new DeviceId(new SecureSettingProviderImpl(), Preferences("miscC"));
            string random = first.GetId();
            Assert.NotEqual(fromAndroidId, random);
            Assert.Equal(random, Preferences("miscC").GetString("gen_device_id", null));
            // A new DeviceId over the same file returns the saved random id instead of making
            // another.
            Assert.Equal(random, new DeviceId(new SecureSettingProviderImpl(), Preferences("miscC")).GetId());
            // Clears the setting so later tests do not see the value written here.
            Settings.Secure.PutString(resolver, "android_id", null);
        }
    }
}
