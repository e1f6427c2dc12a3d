/*
 * Requests and releases Android audio focus for music playback and turns the system's focus
 * callbacks into AudioFocusState events. Above API level O it uses one AudioFocusRequestClass that
 * is built once and reused; otherwise it uses the legacy listener-based calls. One lock guards
 * request, release and disposal, and the registered flag makes a repeated request return true
 * without asking the system again and a repeated release do nothing. The listener forwards into
 * OnAudioFocusChange and is created on the first RequestFocus call, and the AudioManager is
 * fetched on first use.
 */
using Android.Content;
using Android.Media;
using Android.OS;
using Java.Lang;
using Cyrodor.UI.App;
using System;
using System.Linq;

namespace Cyrodor.Audio.Session
{
    public class AudioFocusManagerAndroid : Java.Lang.Object, IAudioFocusManager
    {
        private readonly AndroidApplicationContext androidApplicationContext;
        private readonly object focusLock = new object();
        private AudioFocusRequestClass audioFocusRequest;
        private AudioManager audioManager;
        private AudioManager.IOnAudioFocusChangeListener listener;
        /// <summary>
        /// True from a granted request until release; keeps repeated requests and releases from reaching
        /// the system twice.
        /// </summary>
        private bool registered;
        /// <summary>
        /// Starts as a no-op delegate, so OnAudioFocusChange can invoke it with no null check even
        /// when nobody subscribes, and removing every outside handler still leaves the no-op.
        /// </summary>
        private Action<AudioFocusState> audioFocusChanged = _ => { };

        public AudioFocusManagerAndroid( AndroidApplicationContext androidApplicationContext )
        {
            this.androidApplicationContext = androidApplicationContext ?? throw new ArgumentNullException( nameof( androidApplicationContext ) );
        }

        public event Action<AudioFocusState> AudioFocusChanged
        {
            add
            {
                // A handler that is already in the invocation list is skipped, so subscribing the
                // same handler twice does not deliver each change twice.
                if( !audioFocusChanged.GetInvocationList().Contains( value ) )
                    audioFocusChanged = ( Action<AudioFocusState> )Delegate.Combine( audioFocusChanged, value );
            }
            remove
            {
                audioFocusChanged = ( Action<AudioFocusState> )Delegate.Remove( audioFocusChanged, value );
            }
        }

        public void DisposeResources()
        {
            lock( focusLock )
            {
                // Focus is abandoned before the listener and request are disposed, because
                // abandoning passes those same objects to the system.
                ReleaseFocus();

                if( listener != null )
                {
                    listener.Dispose();
                    listener = null;
                }

                audioFocusRequest?.Dispose();
                audioFocusRequest = null;
            }
        }

        public void OnAudioFocusChange( AudioFocus focusChange )
        {
            // All three gain kinds collapse to Gain, and each loss kind maps to its own state; any
            // other value raises no event.
            switch( focusChange )
            {
                case AudioFocus.Gain:
                case AudioFocus.GainTransient:
                case AudioFocus.GainTransientMayDuck:
                    audioFocusChanged( AudioFocusState.Gain );
                    return;

                case AudioFocus.Loss:
                    audioFocusChanged( AudioFocusState.Loss );
                    return;

                case AudioFocus.LossTransient:
                    audioFocusChanged( AudioFocusState.LossTransient );
                    return;

                case AudioFocus.LossTransientCanDuck:
                    audioFocusChanged( AudioFocusState.LossTransientCanDuck );
                    return;
            }
        }

        public void ReleaseFocus()
        {
            lock( focusLock )
            {
                if( registered )
                {
                    registered = false;

                    // BuildVersionCodes.O is API 26 and the comparison is strict, so the
                    // request-object path starts at API 27 and API 26 itself takes the legacy
                    // call.
                    if( Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.O )
                    {
                        // registered has already been cleared, so if no AudioManager is available
                        // the release is skipped and a later request asks the system again.
                        MyAudioManager?.AbandonAudioFocusRequest( audioFocusRequest );
                    }
                    else
                    {
                        MyAudioManager?.AbandonAudioFocus( listener );
                    }
                }
            }
        }

        public bool RequestFocus()
        {
            lock( focusLock )
            {
                // The listener must exist before MakeAudioFocusRequestClass runs, because the
                // builder attaches this field to the request.
                if( listener == null )
                    listener = new FocusChangeListener( OnAudioFocusChange );

                if( !registered )
                {
                    // Set from the system's answer, so a denied request is asked again next time
                    // (it was set before the call, and every request after a denial returned true).

                    if( Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.O )
                    {
                        if( audioFocusRequest == null )
                            audioFocusRequest = MakeAudioFocusRequestClass();

                        return registered = MyAudioManager.RequestAudioFocus( audioFocusRequest ) == AudioFocusRequest.Granted;
                    }
                    else
                    {
                        return registered = MyAudioManager.RequestAudioFocus( listener, Stream.Music, AudioFocus.Gain ) == AudioFocusRequest.Granted;
                    }
                }

                // Focus is already held, so the system is not asked again.
                return true;
            }
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                DisposeResources();

                // Resetting the event to the no-op drops every subscriber, so late focus callbacks
                // reach no one.
                audioFocusChanged = _ => { };

                audioManager?.Dispose();
                audioManager = null;
            }

            base.Dispose( disposing );
        }

        /// <summary>
        /// Looks up the audio service once and caches it; the as cast yields null if the service is
        /// not an AudioManager, and the lookup is then repeated on the next access.
        /// </summary>
        private AudioManager MyAudioManager => audioManager ?? ( audioManager = androidApplicationContext.Application.GetSystemService( Context.AudioService ) as AudioManager );

        private AudioFocusRequestClass MakeAudioFocusRequestClass()
        {
            using( var builder = new AudioAttributes.Builder() )
            {
                // The legacy music stream and AudioFocus.Gain match what the pre-O path requests,
                // so both paths ask for the same kind of focus.
                builder.SetLegacyStreamType( Stream.Music );

                using( var requestClassBuilder = new AudioFocusRequestClass.Builder( AudioFocus.Gain ) )
                {
                    requestClassBuilder.SetAudioAttributes( builder.Build() ).SetOnAudioFocusChangeListener( listener );

                    return requestClassBuilder.Build();
                }
            }
        }

        /// <summary>
        /// Derives from Java.Lang.Object so it can be handed to AudioManager, and forwards each
        /// focus change to the callback it was built with.
        /// </summary>
        internal class FocusChangeListener : Java.Lang.Object, AudioManager.IOnAudioFocusChangeListener
        {
            private readonly Action<AudioFocus> callback;

            public FocusChangeListener( Action<AudioFocus> audioChangeCallback )
            {
                callback = audioChangeCallback;
            }

            public void OnAudioFocusChange( AudioFocus focusChange )
            {
                callback( focusChange );
            }
        }
    }
}
