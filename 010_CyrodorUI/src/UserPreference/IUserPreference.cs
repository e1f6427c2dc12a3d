/*
 * Typed reads by key, each taking a default value; Edit returns an IUserPreferenceEditor for
 * making changes.
 */
using System;

namespace Cyrodor.UI.UserPreference
{
    public interface IUserPreference
    {
        IUserPreferenceEditor Edit();
        bool GetBool(string key, bool defaultValue);
        DateTime GetDate(string key, DateTime defaultValue);
        int GetInt(string key, int defaultValue);
        string GetString(string key, string defaultValue);
    }
}
