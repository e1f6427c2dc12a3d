// Stand-in for android.app.NotificationChannel.
namespace Android.App
{
    public partial class NotificationChannel : global::Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
            Id = id;
            Name = name;
            Importance = importance;
        }

        public string Id { get; }
        /// <summary>
        /// Unlike Android, name and importance stay fixed.
        /// </summary>
        public string Name { get; }
        public NotificationImportance Importance { get; }
    }
}
