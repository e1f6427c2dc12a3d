/*
 * Typed setters and key removal, with ApplyChanges returning a bool; pairs with IUserPreference's
 * typed getters.
 */
using System;

namespace Cyrodor.UI.UserPreference
{
    public interface IUserPreferenceEditor
    {
        bool ApplyChanges();
        void RemoveValue(string key);
        void SetBool(string key, bool value);
        void SetDate(string key, DateTime value);
        void SetInt(string key, int value);
        void SetString(string key, string value);
    }
}
