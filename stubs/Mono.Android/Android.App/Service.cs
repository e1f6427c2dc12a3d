// Stand-in for android.app.Service: a component the system creates with its default constructor and
// runs on the application's context. Foreground state and its notification are kept so the host can see
// what the user would.
namespace Android.App
{
    public abstract partial class Service : global::Android.Content.ContextWrapper
    {
        protected Service() : base(global::Android.App.Application.Context)
        {
        }

        public bool IsForeground { get; private set; }
        public int ForegroundId { get; private set; }
        public Notification ForegroundNotification { get; private set; }
        public bool IsStopped { get; private set; }

        public virtual void OnCreate() { }
        public virtual void OnDestroy() { }
        public virtual void OnTaskRemoved(global::Android.Content.Intent rootIntent) { }

        public void StartForeground(int id, Notification notification)
        {
            IsForeground = true;
            IsStopped = false;
            ForegroundId = id;
            ForegroundNotification = notification;
            ((NotificationManager)GetSystemService(NotificationService)).Notify(id, notification);
        }

        public void StopForeground(bool removeNotification)
        {
            StopForeground(removeNotification ? StopForegroundFlags.Remove : StopForegroundFlags.Detach);
        }

        public void StopForeground(StopForegroundFlags flags)
        {
            IsForeground = false;
            if (flags == StopForegroundFlags.Remove)
                ((NotificationManager)GetSystemService(NotificationService)).Cancel(ForegroundId);
        }

        public void StopSelf()
        {
            IsStopped = true;
        }
    }

    public enum StopForegroundFlags
    {
        Legacy = 0,
        Remove = 1,
        Detach = 2
    }
}
