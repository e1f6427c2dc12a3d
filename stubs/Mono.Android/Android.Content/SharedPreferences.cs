// Stand-in for the platform's shared-preferences file behind ISharedPreferences: one in-memory
// store per file name for the life of the process; an editor applies its changes on Commit/Apply.
using System;
using System.Collections.Generic;

namespace Android.Content
{
    internal sealed partial class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        static readonly Dictionary<string, SharedPreferences> files = new Dictionary<string, SharedPreferences>();
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        internal static SharedPreferences Get(string name)
        {
            lock (files)
            {
                if (!files.TryGetValue(name ?? string.Empty, out SharedPreferences preferences))
                    files[name ?? string.Empty] = preferences = new SharedPreferences();
                return preferences;
            }
        }

        public IDictionary<string, object> All
        {
            get { lock (values) return new Dictionary<string, object>(values); }
        }

        public bool Contains(string key)
        {
            lock (values) return values.ContainsKey(key);
        }

        public ISharedPreferencesEditor Edit() => new Editor(this);

        public bool GetBoolean(string key, bool defValue) => Get(key, defValue);
        public float GetFloat(string key, float defValue) => Get(key, defValue);
        public int GetInt(string key, int defValue) => Get(key, defValue);
        public long GetLong(string key, long defValue) => Get(key, defValue);
        public string GetString(string key, string defValue) => Get(key, defValue);

        T Get<T>(string key, T defValue)
        {
            lock (values)
            {
                if (!values.TryGetValue(key, out object value))
                    return defValue;
                // As on Android, reading a key with another type's getter throws a cast error.
                return value is T typed ? typed : throw new InvalidCastException(key);
            }
        }

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferences owner;
            readonly Dictionary<string, object> changes = new Dictionary<string, object>();
            readonly HashSet<string> removed = new HashSet<string>();
            bool clear;

            public Editor(SharedPreferences owner) { this.owner = owner; }

            public void Apply() => Commit();

            public ISharedPreferencesEditor Clear() { clear = true; return this; }

            /// <summary>
            /// The editor keeps its changes after committing, so another Commit clears and writes
            /// them again; Android empties the editor on each commit.
            /// </summary>
            public bool Commit()
            {
                lock (owner.values)
                {
                    if (clear) owner.values.Clear();
                    foreach (string key in removed) owner.values.Remove(key);
                    foreach (var pair in changes) owner.values[pair.Key] = pair.Value;
                }
                return true;
            }

            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
            public ISharedPreferencesEditor PutFloat(string key, float value) => Put(key, value);
            public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
            public ISharedPreferencesEditor PutLong(string key, long value) => Put(key, value);
            /// <summary>
            /// A null string is stored as an entry here, and reading it back throws; Android treats
            /// a null value as Remove.
            /// </summary>
            public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);

            public ISharedPreferencesEditor Remove(string key)
            {
                removed.Add(key);
                changes.Remove(key);
                return this;
            }

            ISharedPreferencesEditor Put(string key, object value)
            {
                changes[key] = value;
                return this;
            }
        }
    }
}
