/*
 * Registers the AndroidX media button receiver for media button broadcasts, with its handling
 * unchanged.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using AndroidX.Media.Session;

namespace Wellelor.Android.MediaSessionCyrodor
{
    /// <summary>
    /// Exported so the system can deliver these broadcasts from outside the app.
    /// </summary>
    [BroadcastReceiver(Name = "wellelor.android.MediaSession.MusicBroadcastReceiver", Exported = true)]
    [IntentFilter(new[] { Intent.ActionMediaButton })]
    public class MusicBroadcastReceiver : MediaButtonReceiver 
    {
        public MusicBroadcastReceiver()
        {
           
        }
     
    }
}
