/*
 * Turns the platform's audio-becoming-noisy broadcast into a MediaRouteChanged(BecameNoisy) event,
 * with Enabled switching a single broadcast receiver on or off on the application context. The
 * receiver is built once in the constructor and reused for every registration, so unregistering
 * always removes the same object that was registered.
 */
using System;
using Android.Content;
using Android.Media;
using Cyrodor.UI.App;

namespace Cyrodor.Audio.Route
{
    /// <summary>
    /// While enabled, a receiver registered for the becoming-noisy broadcast (headphones unplugged,
    /// audio about to come out of the speaker) raises MediaRouteChanged(BecameNoisy).
    /// </summary>
    public class RouteChangeDetectorAndroid : IRouteChangeDetector
    {
        private readonly AndroidApplicationContext applicationContext;
        private readonly NoisyReceiver receiver;
        private bool enabled;

        public RouteChangeDetectorAndroid(AndroidApplicationContext applicationContext)
        {
            this.applicationContext = applicationContext ?? throw new ArgumentNullException(nameof(applicationContext));
            // The lambda reads the event field only when a broadcast arrives, so handlers added
            // after construction still run.
            receiver = new NoisyReceiver(() => MediaRouteChanged(RouteChangeType.BecameNoisy));
        }

        /// <summary>
        /// Starts with an empty handler, so raising the event never needs a null check, even with
        /// no subscribers.
        /// </summary>
        public event Action<RouteChangeType> MediaRouteChanged = _ => { };

        public bool Enabled
        {
            get => enabled;
            set
            {
                // Registering twice would deliver each broadcast twice, so only a change acts.
                if (enabled == value)
                    return;

                enabled = value;
                // The receiver is registered and unregistered on the application context.
                Context context = applicationContext;
                if (enabled)
                    context.RegisterReceiver(receiver, new IntentFilter(AudioManager.ActionAudioBecomingNoisy));
                else
                    context.UnregisterReceiver(receiver);
            }
        }

        private class NoisyReceiver : BroadcastReceiver
        {
            private readonly Action becameNoisy;

            public NoisyReceiver(Action becameNoisy)
            {
                this.becameNoisy = becameNoisy;
            }

            public override void OnReceive(Context context, Intent intent)
            {
                // The action is checked again, so any other broadcast that reaches this receiver
                // is ignored.
                if (intent.Action == AudioManager.ActionAudioBecomingNoisy)
                    becameNoisy();
            }
        }
    }
}
