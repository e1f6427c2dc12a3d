/*
 * Adapts the Cast message callback to a .NET action that receives only the message text; the
 * device and namespace are dropped.
 */
using Android.Gms.Cast;
using Android.Runtime;

using System;

namespace Cyrodor.Chromecast.Listener
{
    internal class MessageReceivedCallback : Java.Lang.Object, CastClass.IMessageReceivedCallback
    {
        public Action<string> MessageReceivedAction { get; set; }

        public void OnMessageReceived(CastDevice castDevice, string @namespace, string message)
        {
            MessageReceivedAction?.Invoke(message);
        }
    }
}
