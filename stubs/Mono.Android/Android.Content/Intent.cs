// Stand-in for Android.Content.Intent: keeps action, type, data, component, flags and extras.
using System;
using System.Collections.Generic;

namespace Android.Content
{
    public partial class Intent : Java.Lang.Object
    {
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraTitle = "android.intent.extra.TITLE";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraChosenComponent = "android.intent.extra.CHOSEN_COMPONENT";
        public const string ExtraChosenComponentIntentSender = "android.intent.extra.CHOSEN_COMPONENT_INTENT_SENDER";

        public Intent() { }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public Intent(Context packageContext, Type type)
        {
            Component = new ComponentName(packageContext, type);
        }

        /// <summary>
        /// Package is not copied here, unlike in Android's copy constructor.
        /// </summary>
        public Intent(Intent other)
        {
            Action = other.Action;
            Type = other.Type;
            Data = other.Data;
            Component = other.Component;
            Flags = other.Flags;
            foreach (var pair in other.Extras)
                Extras[pair.Key] = pair.Value;
        }

        public string Action { get; set; }

        public string Type { get; private set; }

        public Android.Net.Uri Data { get; private set; }

        public ComponentName Component { get; set; }

        public ActivityFlags Flags { get; set; }

        /// <summary>The extras put on this intent, by key.</summary>
        public Dictionary<string, object> Extras { get; } = new Dictionary<string, object>();

        /// <summary>
        /// Data stays set here, where Android's SetType clears it.
        /// </summary>
        public Intent SetType(string type)
        {
            Type = type;
            return this;
        }

        /// <summary>
        /// Type stays set here, where Android's SetData clears it.
        /// </summary>
        public Intent SetData(Android.Net.Uri data)
        {
            Data = data;
            return this;
        }

        public Intent SetPackage(string packageName)
        {
            Package = packageName;
            return this;
        }

        public string Package { get; private set; }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent SetFlags(ActivityFlags flags)
        {
            Flags = flags;
            return this;
        }

        public Intent PutExtra(string name, string value) => Put(name, value);
        public Intent PutExtra(string name, string[] value) => Put(name, value);
        public Intent PutExtra(string name, int value) => Put(name, value);
        public Intent PutExtra(string name, long value) => Put(name, value);
        public Intent PutExtra(string name, bool value) => Put(name, value);
        public Intent PutExtra(string name, Java.Lang.Object value) => Put(name, value);

        public Intent PutExtras(Intent src)
        {
            foreach (var pair in src.Extras)
                Extras[pair.Key] = pair.Value;
            return this;
        }

        public string GetStringExtra(string name) => Extras.TryGetValue(name, out object value) ? value as string : null;

        public string[] GetStringArrayExtra(string name) => Extras.TryGetValue(name, out object value) ? value as string[] : null;

        public int GetIntExtra(string name, int defaultValue) => Extras.TryGetValue(name, out object value) && value is int i ? i : defaultValue;

        public bool GetBooleanExtra(string name, bool defaultValue) => Extras.TryGetValue(name, out object value) && value is bool b ? b : defaultValue;

        public Java.Lang.Object GetParcelableExtra(string name) => Extras.TryGetValue(name, out object value) ? value as Java.Lang.Object : null;

        public bool HasExtra(string name) => Extras.ContainsKey(name);

        public static Intent CreateChooser(Intent target, string title)
        {
            var chooser = new Intent(ActionChooser);
            chooser.Extras[ExtraIntent] = target;
            chooser.Extras[ExtraTitle] = title;
            return chooser;
        }

        public static Intent CreateChooser(Intent target, string title, IntentSender sender)
        {
            Intent chooser = CreateChooser(target, title);
            chooser.Extras[ExtraChosenComponentIntentSender] = sender;
            return chooser;
        }

        Intent Put(string name, object value)
        {
            Extras[name] = value;
            return this;
        }
    }
}
