using System;
using Android.Content;
using Cyrodor.UI.Utils;

namespace Cyrodor.UI.Network
{
    /// <summary>
    /// Opens links with an ACTION_VIEW intent from the current activity. The store opens through
    /// the market: scheme, or the Play Store web page when no store app takes it.
    /// </summary>
    public class UrlOpenerAndroid : IUrlOpener
    {
        public UrlOpenerAndroid(IActivityService activityService)
        {
            this.activityService = activityService ?? throw new ArgumentNullException(nameof(activityService));
        }

        public void OpenUrl(string url)
        {
            OpenUrl(url, null);
        }

        public void OpenUrl(string url, Action onFailAction)
        {
            if (!Start(new Intent(Intent.ActionView, Android.Net.Uri.Parse(url))))
            {
                onFailAction?.Invoke();
            }
        }

        public void OpenStore(string appIdentifier)
        {
            if (!Start(new Intent(Intent.ActionView, Android.Net.Uri.Parse("market://details?id=" + appIdentifier))))
            {
                Start(new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://play.google.com/store/apps/details?id=" + appIdentifier)));
            }
        }

        public bool ParseIntent(string url)
        {
            // Only intent: links are handled here; the caller opens any other url itself.
            if (url == null || !url.StartsWith("intent:", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            return Start(new Intent(Intent.ActionView, Android.Net.Uri.Parse(url)));
        }

        private bool Start(Intent intent)
        {
            try
            {
                intent.AddFlags(ActivityFlags.NewTask);
                activityService.Activity.StartActivity(intent);
                return true;
            }
            catch (ActivityNotFoundException)
            {
                return false;
            }
        }

        private readonly IActivityService activityService;
    }
}
