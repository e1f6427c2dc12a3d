// Stand-in for Android.Content.ContentResolver: keeps the settings tables (name -> value) and
// notifies the content observers registered for a settings uri when a value is put.
using System.Collections.Generic;
using Android.Database;

namespace Android.Content
{
    public partial class ContentResolver : Java.Lang.Object
    {
        readonly List<KeyValuePair<string, ContentObserver>> observers = new List<KeyValuePair<string, ContentObserver>>();

        internal Dictionary<string, string> Settings { get; } = new Dictionary<string, string>();

        /// <summary>
        /// notifyForDescendants is ignored and only an exact uri string match is notified; Android
        /// also notifies observers of descendant uris when it is true.
        /// </summary>
        public void RegisterContentObserver(Android.Net.Uri uri, bool notifyForDescendants, ContentObserver observer)
        {
            lock (observers) observers.Add(new KeyValuePair<string, ContentObserver>(uri.ToString(), observer));
        }

        public void UnregisterContentObserver(ContentObserver observer)
        {
            lock (observers) observers.RemoveAll(pair => pair.Value == observer);
        }

        public void NotifyChange(Android.Net.Uri uri, ContentObserver observer)
        {
            List<ContentObserver> matching = new List<ContentObserver>();
            lock (observers)
            {
                foreach (var pair in observers)
                    if (pair.Key == uri.ToString()) matching.Add(pair.Value);
            }
            foreach (ContentObserver contentObserver in matching)
                contentObserver.DispatchChange(false);
        }
    }
}
