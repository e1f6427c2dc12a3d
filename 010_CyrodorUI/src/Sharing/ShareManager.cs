/*
 * Shares a URL as plain text through the system chooser on the current activity. On API 22 and
 * later the chooser gets a broadcast callback aimed at SharingReceiver, so the app can learn which
 * target the user picked; OnShareDone just forwards to that receiver's static event. Older
 * versions open the chooser without any callback.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Cyrodor.UI.Utils;

namespace Cyrodor.UI.Sharing
{
    public class ShareManager : IShareManager
    {
        public event Action<string> OnShareDone
        {
            add => SharingReceiver.OnShareDone += value;
            remove => SharingReceiver.OnShareDone -= value;
        }

        public ShareManager(IActivityService activityService)
        {
            this.activityService = activityService ?? throw new System.ArgumentNullException(nameof(activityService));
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void ShareUrl(string url)
        {
            var intent = new Intent(Intent.ActionSend);
            intent.SetType("text/plain");
            intent.PutExtra(Intent.ExtraText, url);

            // IntentSender-based chooser callbacks only exist from API 22, which is why the
            // version check is needed.
            if ((int) Build.VERSION.SdkInt >= 22)
            {
                // UpdateCurrent reuses a PendingIntent with request code 1 and refreshes its
                // extras. Mutable lets the system add the chosen component to the broadcast
                // intent.
                PendingIntent pendingIntent = PendingIntent.GetBroadcast(
                    activityService.Activity,
                    1,
                    new Intent(activityService.Activity, typeof(SharingReceiver)),
                    PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Mutable);

                intent = Intent.CreateChooser(intent, "", pendingIntent.IntentSender);
            }
            else
            {
                intent = Intent.CreateChooser(intent, "");
            }

            // The activity result is requested with code 1, and that result is handled outside
            // this class.
            activityService.Activity.StartActivityForResult(intent, 1);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        private readonly IActivityService activityService;
    }
}
