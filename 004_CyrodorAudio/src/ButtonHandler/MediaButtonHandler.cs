using System;
using Android.Content;
using Android.Views;

namespace Cyrodor.Audio.ButtonHandler
{
    /// <summary>
    /// Handels keystrokes send to the MediaSession
    /// </summary>
    public static class MediaButtonHandler
    {
        /// <summary>
        /// OnMediaButtonEvent traps the keycode ACTION_DOWN from 
        /// android.intent.action.MEDIA_BUTTON for handling in
        /// Android OS.
        /// </summary>
        /// <returns><c>true</c>, consumed traped key, <c>false</c> otherwise.</returns>
        /// <param name="intent">Android Intent from OnReceive to be processed.</param>
        /// <param name="context">Application context.</param>
        public static bool OnMediaButtonEvent( Intent intent, Context context, Type destClass )
        {
            // Check media action for handling
            if( intent.Action != Intent.ActionMediaButton )
                return false;

            // Get the keycode event
            var key = (KeyEvent)intent.GetParcelableExtra( Intent.ExtraKeyEvent );

            // Process this key event? An intent without a key event is not handled (it threw).
            if( key?.Action != KeyEventActions.Down )
                return false;

            // Only the key-down half of a press reaches this point, so each physical press yields
            // exactly one command broadcast.
            string command;

            switch( key.KeyCode )
            {
                // The headset hook is a single button, so it maps to a combined toggle-or-skip
                // command that the receiver interprets, unlike the dedicated play/pause key.
                case Keycode.Headsethook:
                    command = "cyrodor.action.TOGGLEPLAYBACKORSKIP";
                    break;

                case Keycode.MediaPlayPause:
                    command = "cyrodor.action.TOGGLEPLAYBACK";
                    break;

                case Keycode.MediaPlay:
                    command = "cyrodor.action.PLAY";
                    break;

                case Keycode.MediaPause:
                    command = "cyrodor.action.PAUSE";
                    break;

                // Stop uses a distinct command name from the other keys; receivers must match this
                // exact string.
                case Keycode.MediaStop:
                    command = "cyrodor.action.STOP.widget";
                    break;

                case Keycode.MediaNext:
                    command = "cyrodor.action.NEXT";
                    break;

                case Keycode.MediaPrevious:
                    command = "cyrodor.action.PREVIOUS";
                    break;

                // Unmapped keys return false so the system can pass them to other handlers.
                default:
                    return false;
            }

            // Handle MEDIA_BUTTON (generic)
            var i = new Intent( command );
            // An explicit class target delivers the broadcast only to destClass instead of any
            // receiver registered for the action.
            i.SetClass( context, destClass );
            context.SendBroadcast( i );

            return true;
        }
    }
}
