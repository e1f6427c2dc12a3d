// Stand-in for android.os.Bundle: typed key/value pairs.
using System.Collections.Generic;

namespace Android.OS
{
    public sealed partial class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public void PutBoolean(string key, bool value) => values[key] = value;
        public void PutInt(string key, int value) => values[key] = value;
        public bool GetBoolean(string key) => values.TryGetValue(key, out var value) && value is bool flag && flag;
        public int GetInt(string key) => values.TryGetValue(key, out var value) && value is int number ? number : 0;
    }
}
