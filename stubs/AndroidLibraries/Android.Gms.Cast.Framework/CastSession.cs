// Stand-in for the Cast framework CastSession: a connection to a device running the receiver app.
// The stand-in receiver answers every message sent on a namespace with the same text on it.
using System;
using System.Collections.Generic;
using Android.Gms.Common.Apis;

namespace Android.Gms.Cast.Framework
{
    public partial class CastSession : Java.Lang.Object
    {
        readonly Dictionary<string, CastClass.IMessageReceivedCallback> messageCallbacks = new Dictionary<string, CastClass.IMessageReceivedCallback>();

        internal CastSession(CastDevice device, string applicationId)
        {
            CastDevice = device;
            // The session id is a random GUID written as 32 hex digits and made here when the
            // session object is created, whereas the Cast framework reports the id that the
            // receiver application gives on launch.
            SessionId = Guid.NewGuid().ToString("N");
            RemoteMediaClient = new Media.RemoteMediaClient();
        }

        public CastDevice CastDevice { get; }

        public string SessionId { get; }

        public bool IsConnected { get; internal set; }

        public Media.RemoteMediaClient RemoteMediaClient { get; private set; }

        public void SetMessageReceivedCallbacks(string @namespace, CastClass.IMessageReceivedCallback callback)
        {
            lock (messageCallbacks)
                messageCallbacks[@namespace] = callback;
        }

        public void RemoveMessageReceivedCallbacks(string @namespace)
        {
            lock (messageCallbacks)
                messageCallbacks.Remove(@namespace);
        }

        public PendingResult SendMessage(string @namespace, string message)
        {
            var pending = new PendingResult();
            CastContext.Post(() =>
            {
                if (!IsConnected)
                {
                    pending.SetResult(new Statuses(CastStatusCodes.Error));
                    return;
                }
                pending.SetResult(new Statuses(CastStatusCodes.Success));
                CastClass.IMessageReceivedCallback callback;
                lock (messageCallbacks)
                    messageCallbacks.TryGetValue(@namespace, out callback);
                callback?.OnMessageReceived(CastDevice, @namespace, message);
            });
            return pending;
        }

        internal void End()
        {
            IsConnected = false;
            RemoteMediaClient.Release();
        }
    }
}
