/*
 * Builds the media playback notification for the browser service. The constructor gets the system
 * notification manager and prepares the play, pause, skip and disabled-skip actions once. On API
 * 26 and above it also deletes two obsolete channel IDs and creates the current channel.
 * GetNotification turns session metadata and playback state into a notification with a media style
 * bound to the session token, a content intent that opens MainActivity and a delete intent that
 * sends stop. Callers post the result under NOTIFICATION_ID.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.Media.Session;
using Android.OS;
using AndroidX.Annotations;
using AndroidX.Media.Session;
using Java.Lang;
using System.Collections.Generic;
using Wellelor.Core.Resources;


namespace Wellelor.Android.MediaService;

internal class MediaNotificationManager
{
    /// <summary>
    /// All notifications use this one channel and one ID, so each post replaces the previous
    /// notification.
    /// </summary>
    public const string NOTIFICATION_CHANNEL_ID = "cyrodorMusic";
    public const int NOTIFICATION_ID = 1;
    private const int REQUEST_CODE = 502;

    private readonly Notification.Action nextAction;
    private readonly Notification.Action nextDisabledAction;
    private readonly Notification.Action pauseAction;
    private readonly Notification.Action playAction;

    private readonly Service service;

    public MediaNotificationManager(Service service)
    {
        this.service = service;
        NotificationManager = (NotificationManager)this.service.GetSystemService(Context.NotificationService);

       
        // Play, pause and skip send media button intents for the matching PlaybackState action.
        playAction = new Notification.Action(Resource.Drawable.exo_icon_play, "Play", MediaButtonReceiver.BuildMediaButtonPendingIntent(this.service, PlaybackState.ActionPlay));
        pauseAction = new Notification.Action(Resource.Drawable.exo_icon_stop, "Stop", MediaButtonReceiver.BuildMediaButtonPendingIntent(this.service, PlaybackState.ActionPause));
        nextAction = new Notification.Action(Resource.Drawable.exo_icon_next, "Skip", MediaButtonReceiver.BuildMediaButtonPendingIntent(this.service, PlaybackState.ActionSkipToNext));
        // Shown in place of skip when the state does not allow skipping; it carries no intent.
        nextDisabledAction = new Notification.Action(Resource.Drawable.exo_icon_next_disabled, "SkipDisabled", null);

        if (IsAndroidOOrHigher()) {
            DeleteObsoleteChannels();
            // Forced creation at construction registers the channel again with the current
            // application name; later builds create it only when it is missing.
            CreateNotificationChannel(NotificationManager, true);
        }
    }

    public NotificationManager NotificationManager { get; }

    [RequiresApi(Value = (int)BuildVersionCodes.O)]
    public static void CreateNotificationChannel(NotificationManager notificationManager, bool forceCreate = false)
    {
        if (forceCreate || notificationManager.GetNotificationChannel(NOTIFICATION_CHANNEL_ID) == null) {
            string name = Wellelor.Core.Resources.Strings.ApplicationName;

            NotificationChannel channel = new NotificationChannel(NOTIFICATION_CHANNEL_ID, name,
                NotificationImportance.Low);
            notificationManager.CreateNotificationChannel(channel);
        }

    }

    public Notification GetNotification(MediaMetadata metadata, PlaybackState state, MediaSession.Token token)
    {
        bool isPlaying = state.State == PlaybackStateCode.Playing;

        MediaDescription description = metadata.Description;
        Notification.Builder builder = BuildNotification(
            state,
            token,
            isPlaying,
            description);
        return builder.Build();
    }

    private Notification.Builder BuildNotification(PlaybackState state, MediaSession.Token token, bool isPlaying, MediaDescription description)
    {
        if (IsAndroidOOrHigher()) {
            CreateNotificationChannel(NotificationManager);
        }

        var actions = new List<Notification.Action>();
        // Slot 0 is play or pause and slot 1 is skip, so the list always holds two entries.
        // Example: a Paused state whose Actions lack the ActionSkipToNext bit gets play plus the
        // disabled skip.
        actions.Add(isPlaying ? pauseAction : playAction);
        actions.Add((state.Actions & PlaybackState.ActionSkipToNext) != 0 ? nextAction : nextDisabledAction);

        Notification.Builder builder;

        if ((int)BuildVersionCodes.O <= (int)Build.VERSION.SdkInt) {
            builder = new Notification.Builder(service, NOTIFICATION_CHANNEL_ID);
        } else {
            builder = new Notification.Builder(service);
        }

        // On Lollipop devices from one manufacturer the media style is left out and the
        // notification is built without it.
        if (!IsHuaweiLollipop()) {
            Notification.MediaStyle mediaStyle = new Notification.MediaStyle()
                .SetMediaSession(token);

            // The compact view indexes refer to positions in the actions list; with two entries
            // both buttons show in compact view.
            switch (actions.Count) {
            case 1:
                mediaStyle.SetShowActionsInCompactView(0);
                break;
            case 2:
                mediaStyle.SetShowActionsInCompactView(0, 1);
                break;
            }

            builder.SetStyle(mediaStyle);
        }

        // Swiping the notification away sends ActionStop through the delete intent, and
        // SetOnlyAlertOnce keeps reposts on pause and metadata changes silent.
        builder.SetSmallIcon(Resource.Drawable.ic_music)
            .SetContentIntent(CreateContentIntent())
            .SetContentTitle(description.Title)
            .SetContentText(description.Subtitle)
            .SetLargeIcon(description.IconBitmap)
            .SetDeleteIntent(MediaButtonReceiver.BuildMediaButtonPendingIntent(service, PlaybackState.ActionStop))
            .SetVisibility(NotificationVisibility.Public)
            .SetCategory(Notification.CategoryTransport)
            .SetOnlyAlertOnce(true);

        foreach (Notification.Action action in actions) {
            builder.AddAction(action);
        }

        return builder;
    }

    private PendingIntent CreateContentIntent()
    {
        Intent openUI = new Intent(service, typeof(MainActivity));
        openUI.SetFlags(ActivityFlags.SingleTop);
        // CancelCurrent replaces any earlier pending intent with request code 502, and SingleTop
        // reuses a MainActivity that is already on top.
        return PendingIntent.GetActivity(service, REQUEST_CODE, openUI, PendingIntentFlags.Immutable | PendingIntentFlags.CancelCurrent);
    }

    [RequiresApi(Value = (int)BuildVersionCodes.O)]
    private void DeleteObsoleteChannels()
    {
        // A channel that does not exist is skipped rather than deleted.
        void DeleteChannel(string channelId)
        {
            if (NotificationManager.GetNotificationChannel(channelId) == null) {
                return;
            }

            NotificationManager.DeleteNotificationChannel(channelId);
        }


        DeleteChannel("Cyrodor Musique");
        DeleteChannel("Cyrodor Music");
    }

    // the Build.VERSION_CODES.O constant was not recognized by mono, so we hard coded it as a constant
    private bool IsAndroidOOrHigher()
    {
        return 26 <= (int)Build.VERSION.SdkInt; // Build.VERSION_CODES.O
    }

    private static bool IsHuaweiLollipop()
    {
        return (Build.VERSION.SdkInt == BuildVersionCodes.LollipopMr1 || Build.VERSION.SdkInt == BuildVersionCodes.Lollipop) && 
               Build.Manufacturer.ToLowerInvariant().Contains("huawei");
    }
}
