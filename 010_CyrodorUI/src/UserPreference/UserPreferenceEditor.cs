/*
 * Wraps an Android SharedPreferences editor that is set through SetNativeEditor. Every setter
 * needs that editor to be set first. ApplyChanges commits synchronously and then gives up the
 * editor, so further edits need a new call to SetNativeEditor.
 */
using System;
using System.Globalization;

namespace Cyrodor.UI.UserPreference
{
    public class UserPreferenceEditor : IUserPreferenceEditor
    {
        public bool ApplyChanges()
        {
            // Commit writes synchronously and returns whether the write succeeded.
            bool result = this.sharedEditor.Commit();
            this.sharedEditor.Dispose();
            this.sharedEditor = null;
            return result;
        }

        public void RemoveValue(string key)
        {
            sharedEditor.Remove(key);
        }

        public void SetBool(string key, bool value)
        {
            sharedEditor.PutBoolean(key, value);
        }

        public void SetDate(string key, DateTime value)
        {
            // Stored as invariant-culture text to whole seconds, with no fraction or offset, so
            // any time-zone information in the DateTime is lost.
            sharedEditor.PutString(key, value.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture));
        }

        public void SetInt(string key, int value)
        {
            sharedEditor.PutInt(key, value);
        }

        public void SetNativeEditor(Android.Content.ISharedPreferencesEditor editor)
        {
            this.sharedEditor = editor;
        }

        public void SetString(string key, string value)
        {
            sharedEditor.PutString(key, value);
        }

        private Android.Content.ISharedPreferencesEditor sharedEditor;
    }
}
