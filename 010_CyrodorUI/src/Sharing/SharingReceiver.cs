/*
 * Receives the chooser's broadcast and raises the static OnShareDone with the chosen component as
 * a string. Every ShareManager instance shares this one event.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;

namespace Cyrodor.UI.Sharing
{
    [BroadcastReceiver(Name = "cyrodor.ui.sharing.SharingReceiver")]
    public class SharingReceiver : BroadcastReceiver
    {
        public static event Action<string> OnShareDone = _ => { };

        public override void OnReceive(Context context, Intent intent)
        {
            // Reads ExtraChosenComponent, which the chooser adds to the broadcast when the user
            // picks a target.
            OnShareDone?.Invoke(intent.GetParcelableExtra(Intent.ExtraChosenComponent).ToString());
        }
    }
}
