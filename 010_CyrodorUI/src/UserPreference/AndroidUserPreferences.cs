/*
 * Reads user preferences straight from an Android ISharedPreferences store, passing the caller's
 * default through, and hands writes to a UserPreferenceEditor that wraps the store's native
 * editor. SetUserPreferences must run first: until then the store field is null, and every getter
 * and Edit throw NullReferenceException.
 */
using System;
using System.Globalization;
using Android.Content;

namespace Cyrodor.UI.UserPreference
{
    /// <summary>
    /// User preferences kept in an Android shared-preferences file. Dates are read back from the
    /// invariant "yyyy-MM-ddTHH:mm:ss" text UserPreferenceEditor writes.
    /// </summary>
    public class AndroidUserPreferences : IUserPreference
    {
        public void SetUserPreferences(ISharedPreferences preferences)
        {
            this.preferences = preferences;
        }

        public IUserPreferenceEditor Edit()
        {
            var editor = new UserPreferenceEditor();
            editor.SetNativeEditor(preferences.Edit());
            return editor;
        }

        public bool GetBool(string key, bool defaultValue) => preferences.GetBoolean(key, defaultValue);

        public DateTime GetDate(string key, DateTime defaultValue)
        {
            string text = preferences.GetString(key, null);
            // A missing key, or text that doesn't match the pattern exactly (such as text with
            // fractional seconds), yields defaultValue; a parsed value has Kind Unspecified.
            return text != null && DateTime.TryParseExact(text, "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime value)
                ? value
                : defaultValue;
        }

        public int GetInt(string key, int defaultValue) => preferences.GetInt(key, defaultValue);

        public string GetString(string key, string defaultValue) => preferences.GetString(key, defaultValue);

        private ISharedPreferences preferences;
    }
}
