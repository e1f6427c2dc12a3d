// Stand-in for Android.Database.ContentObserver: OnChange runs on its handler's looper.
namespace Android.Database
{
    public abstract partial class ContentObserver : Java.Lang.Object
    {
        readonly Android.OS.Handler handler;

        protected ContentObserver(Android.OS.Handler handler)
        {
            this.handler = handler;
        }

        public virtual bool DeliverSelfNotifications() => false;

        public virtual void OnChange(bool selfChange) { }

        public void DispatchChange(bool selfChange)
        {
            if (handler == null)
                OnChange(selfChange);
            else
                handler.Post(() => OnChange(selfChange));
        }
    }
}
