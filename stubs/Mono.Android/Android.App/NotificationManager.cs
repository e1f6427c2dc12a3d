// Stand-in for android.app.NotificationManager: the posted notifications by id and the channels.
using System.Collections.Generic;

namespace Android.App
{
    public partial class NotificationManager : global::Java.Lang.Object
    {
        readonly Dictionary<string, NotificationChannel> channels = new Dictionary<string, NotificationChannel>();
        readonly Dictionary<int, Notification> posted = new Dictionary<int, Notification>();

        public IReadOnlyDictionary<int, Notification> Posted { get { lock (posted) return new Dictionary<int, Notification>(posted); } }

        public NotificationChannel GetNotificationChannel(string channelId)
        {
            lock (channels) return channels.TryGetValue(channelId, out var channel) ? channel : null;
        }

        /// <summary>
        /// Replaces an existing channel whole; Android keeps the existing channel's importance and
        /// updates only its name and description.
        /// </summary>
        public void CreateNotificationChannel(NotificationChannel channel)
        {
            lock (channels) channels[channel.Id] = channel;
        }

        public void DeleteNotificationChannel(string channelId)
        {
            lock (channels) channels.Remove(channelId);
        }

        public void Notify(int id, Notification notification)
        {
            lock (posted) posted[id] = notification;
        }

        public void Cancel(int id)
        {
            lock (posted) posted.Remove(id);
        }
    }
}
