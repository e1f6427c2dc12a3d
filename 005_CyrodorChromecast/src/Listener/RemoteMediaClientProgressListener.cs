/*
 * Forwards each progress tick from the remote media client, position and duration in milliseconds,
 * unchanged to ProgressUpdatedAction; nothing happens while it is unset.
 */
using Android.Gms.Cast.Framework.Media;

using System;

namespace Cyrodor.Chromecast.Listener
{
    internal class RemoteMediaClientProgressListener : Java.Lang.Object, RemoteMediaClient.IProgressListener
    {
        public Action<long, long> ProgressUpdatedAction { get; set; }

        public void OnProgressUpdated(long progressMs, long durationMs)
        {
            ProgressUpdatedAction?.Invoke(progressMs, durationMs);
        }
    }
}
