/*
 * Turns remote media client callbacks into one .NET action that fires on status updates; the other
 * callbacks are overridden with empty bodies.
 */
using Android.Gms.Cast.Framework.Media;
using System;

namespace Cyrodor.Chromecast.Listener
{
    internal class RemoteMediaClientCallback : RemoteMediaClient.Callback
    {
        public Action MediaStatusUpdatedAction { get; set; }

        public override void OnAdBreakStatusUpdated()
        {
        }

        public override void OnMetadataUpdated()
        {
        }

        public override void OnPreloadStatusUpdated()
        {
        }

        public override void OnQueueStatusUpdated()
        {
        }

        public override void OnSendingRemoteMediaRequest()
        {
        }

        public override void OnStatusUpdated()
        {
            // Invoked with no arguments, so handlers have to read the new status from the client
            // themselves.
            MediaStatusUpdatedAction?.Invoke();
        }
    }
}
