/*
 * Exposes the app's playback to media browser clients. It checks the connecting package, returns a
 * root, and answers child requests by turning car manager data into playable or browsable media
 * items. On creation it gets shared services from the service locator and hands the media session
 * token to the framework. It also wires player manager events and property bindings so that track
 * changes are queued on the UI thread and pushed into the media session. A nested helper reacts to
 * session playback states by putting the service in the foreground while playing, keeping the
 * notification on pause and stopping the service on stop. OnDestroy removes the subscriptions and
 * sets a flag that pending async work checks.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.Media.Browse;
using Android.Service.Media;
using Wellelor.Core.Auto;
using Wellelor.Core.Data.Model;
using Wellelor.Core.Page;
using Wellelor.Core.PlayerHelper;
using Wellelor.Core.Service;
using Wellelor.Android.MediaSessionCyrodor;
using Cyrodor.UI.Injection;
using Strings = Wellelor.Core.Resources.Strings;
using Cyrodor.UI.Utils;
using Communication.ErrorLogger;
using Communication.ErrorLogger.ErrorLogs;
using Wellelor.Core.Setup;
using AndroidX.Core.Content;
using Cyrodor.UI.Network;
using Android.Content;
using Android.Media;
using Android.Media.Session;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Graphics;
using Cyrodor.UI.Threading;
using Cyrodor.UI.Logging;
using Communication.Wellelor.Model;

namespace Wellelor.Android.MediaService;

[Service(Name = "wellelor.android.CyrodorMediaBrowserService", Exported = true, ForegroundServiceType = ForegroundService.Mediaplayback)]
[IntentFilter(new[] { "android.media.browse.MediaBrowserService" })]
public class CyrodorMediaBrowserService : MediaBrowserService
{
    // Package name of the car host app; IsValid accepts it alongside the two app IDs.
    private const string AUTO_APP_PACKAGE_NAME = "com.google.android.projection.gearhead";
    private Binding binding;
    private CarManager carManager;
    private IConnectivityService connectivityUtil;
    // Async paths in OnLoadChildren and DoRefresh check this after each await so they stop working
    // against a destroyed service.
    private bool isDisposed;

    // Every service passed through Hold is disposed together in OnDestroy.
    private readonly InstanceHolder instanceHolder = new InstanceHolder();
    // Holds the last media info snapshot; UpdateMediaSession only notifies the session when
    // UpdateMediaInfo returns true.
    private WellelorMediaInfo mediaInfo;
    private IMediaSessionUpdater mediaSessionUpdater;
    private IPhoenixLogger phoenixLogger;
    private IRemotePlayerManager remotePlayerManager;
    private ServiceHelper serviceHelper;
    private IUIThreadQueue uiThread;

    public override void OnCreate()
    {
        
        base.OnCreate();

        connectivityUtil = instanceHolder.Hold(ServiceLocator.GetService<IConnectivityService>());
        mediaSessionUpdater = instanceHolder.Hold(ServiceLocator.GetService<IMediaSessionUpdater>());

        serviceHelper = new ServiceHelper(this);
        // Playback state and metadata events from the session updater drive the foreground state
        // and notification in ServiceHelper.
        mediaSessionUpdater.OnMediaSessionPlaybackStateChanged += serviceHelper.OnMediaSessionPlaybackStateChanged;
        mediaSessionUpdater.OnMediaSessionMetadataUpdated += serviceHelper.OnMediaSessionMetadataUpdated;

        IMediaSessionManager manager = ServiceLocator.GetService<IMediaSessionManager>();
        manager.Init();

        // Publishing the token lets connected browser clients control playback through the session
        // prepared by Init.
        SessionToken = manager.GetMediaSession().SessionToken;
        mediaInfo = instanceHolder.Hold(new WellelorMediaInfo());

        carManager = instanceHolder.Hold(ServiceLocator.GetService<CarManager>());
        remotePlayerManager = instanceHolder.Hold(ServiceLocator.GetService<IRemotePlayerManager>());
        uiThread = instanceHolder.Hold(ServiceLocator.GetService<IUIThreadQueue>());
        phoenixLogger = instanceHolder.Hold(ServiceLocator.GetService<IPhoenixLogger>());

        // Tab updates from the car manager re-run ShowLastChannel.
        carManager.OnUpdateTabs += OnUpdate;
        remotePlayerManager.OnSearchError += ShowSearchError;
        remotePlayerManager.LoadChannelCallback = LoadChannelCallback;
        remotePlayerManager.OnError = ShowError;

        // DoBindings uses remotePlayerManager as its binding source, so it runs only after that
        // service is resolved.
        DoBindings();

        // Initial sync: if a channel is already tuned, the current track info is queued for the
        // session; otherwise the last played channel or an empty player is shown.
        if (remotePlayerManager.TunedState == TunedState.Tuned) {
            UpdateMediaSessionInfo();
        } else {
            ShowLastChannel();
        }
    }


    public override void OnDestroy()
    {
        // Unhooking mirrors OnCreate so the shared services no longer call into this instance
        // after it is destroyed.
        if (mediaSessionUpdater != null) {
            mediaSessionUpdater.OnMediaSessionPlaybackStateChanged -= serviceHelper.OnMediaSessionPlaybackStateChanged;
            mediaSessionUpdater.OnMediaSessionMetadataUpdated -= serviceHelper.OnMediaSessionMetadataUpdated;
        }

        if (carManager != null) {
            carManager.OnUpdateTabs -= OnUpdate;
        }

        if (remotePlayerManager != null) {
            remotePlayerManager.OnSearchError -= ShowSearchError;
            remotePlayerManager.LoadChannelCallback = null;
            remotePlayerManager.OnError = null;
        }

        // Drops any update still queued by UpdateMediaSessionInfo so it does not run after
        // disposal.
        uiThread?.Cancel(UpdateMediaSession);

        binding?.Dispose();
        instanceHolder.Dispose();
        isDisposed = true;
        base.OnDestroy();
    }

    // Returning null refuses the connection. Accepted clients get the root id "__ROOT__", which
    // comes back as the mediaId of their first OnLoadChildren call and is passed on to FetchData.
    public override BrowserRoot OnGetRoot(string clientPackageName, int clientUid, Bundle rootHints)
    {
        if (!IsValid(clientPackageName)) {
            Logs.Warning($"Unrecognized clientPackageName in CyrodorMediaBrowserService.OnGetRoot : {clientPackageName}", "cyrodor_ui");
            return null;
        }

        var extras = new Bundle();
        // Asks the client to style browsable items as category lists (3) and playable items as a
        // grid (2), opts in to tabs, and passes a root-children limit of 4 and a supported-flags
        // value of 1.
        extras.PutBoolean(AndroidAutoConstants.CONTENT_STYLE_SUPPORTED, true);
        extras.PutInt(AndroidAutoConstants.CONTENT_STYLE_BROWSABLE_HINT, AndroidAutoConstants.CONTENT_STYLE_CATEGORY_LIST_ITEM_HINT_VALUE);
        extras.PutInt(AndroidAutoConstants.CONTENT_STYLE_PLAYABLE_HINT, AndroidAutoConstants.CONTENT_STYLE_GRID_ITEM_HINT_VALUE);
        extras.PutBoolean("android.media.browse.AUTO_TABS_OPT_IN_HINT", true);
        extras.PutInt("androidx.media.MediaBrowserCompat.Extras.KEY_ROOT_CHILDREN_LIMIT", 4);
        extras.PutInt("androidx.media.MediaBrowserCompat.Extras.KEY_ROOT_CHILDREN_SUPPORTED_FLAGS", 1);
        return new BrowserRoot("__ROOT__", extras);
    }

    public override async void OnLoadChildren(string mediaId, Result result)
    {
        try {
            // Detach lets the result be sent later, after the await or from promise callbacks.
            // Each path below then sends a result, either directly or through LoadChildren.
            result.Detach();

            // Fast path: when the account is ready, data is fetched without refreshing the
            // session.
            if (carManager.IsAccountReadyToPlay()) {
                LoadChildren(mediaId, result);
                return;
            }

            // Offline with no ready account: shows the no-connection error and replies with an
            // empty list instead of trying a session refresh.
            if (!connectivityUtil.IsConnected) {
                mediaSessionUpdater.ShowCriticalError(Strings.AndroidAutoNoInternetConnectionTitle);
                result.SendResult(new JavaList<MediaBrowser.MediaItem>());
                return;
            }

            // DoRefresh may go through several init attempts, and the service can be destroyed in
            // the meantime, hence the check that follows.
            var refreshed = await DoRefresh();
            if (isDisposed) {
                result.SendResult(new JavaList<MediaBrowser.MediaItem>());
                return;
            }

            if (refreshed) {
                LoadChildren(mediaId, result);
                return;
            }

            // A failed refresh has already shown its error inside DoRefresh; the client just gets
            // an empty list.
            result.SendResult(new JavaList<MediaBrowser.MediaItem>());
        } catch (Exception e) {
            // Any exception, including the one DoRefresh throws for an unknown result code, is
            // logged with its message and stack trace.
            phoenixLogger.Log(new LogErrorInfo {
                ErrorType = LogErrorType.CyrodorMediaBrowserServiceOnLoadChildren,
                Message = "MediaBrowserService load childrend failed",
                Info = $"{e.Message}  >>>  {e.StackTrace}"
            });
            try {
                result.SendResult(null);
            } catch (Exception) {
                // The result was already sent or could not be detached.
            }
        }
    }

    public override void OnTaskRemoved(Intent rootIntent)
    {
        base.OnTaskRemoved(rootIntent);

        // When the app task is removed, the player is reset unless the lineup is in live player
        // mode, and the notification is dismissed in either case.
        IPlayerCommands playerCommands = ServiceLocator.GetService<IPlayerCommands>();
        ILineupManager lineupManager = ServiceLocator.GetService<ILineupManager>();

        // ReSharper disable once UseNullPropagation
        if (playerCommands != null && lineupManager.CurrentListeningMode != ListeningMode.LivePlayer) {
            playerCommands.Reset();
        }

        mediaSessionUpdater?.DismissNotification();
    }

    // Maps the three known car icon keys to local drawables. The value -1 means no match and makes
    // CreateMediaItem set no icon.
    private static int GetDrawableID(string image)
    {
        if (image == Images.CarHistoryIcon) {
            return Resource.Drawable.ic_car_history;
        }

        if (image == Images.CarChannelsIcon) {
            return Resource.Drawable.ic_car_channels;
        }

        if (image == Images.CarExploreIcon) {
            return Resource.Drawable.ic_car_explore;
        }

        return -1;
    }

    // Ordinal, case-sensitive match against the car host package and the two app IDs; any other
    // package is rejected.
    private static bool IsValid(string clientPackageName)
    {
        return AUTO_APP_PACKAGE_NAME.Equals(clientPackageName, StringComparison.Ordinal) ||
               Core.Strings.AndroidAppID.Equals(clientPackageName, StringComparison.Ordinal) ||
               Core.Strings.AndroidEnterpriseAppID.Equals(clientPackageName, StringComparison.Ordinal);
    }

    // Icon takes precedence over ImageUrl, so an Icon that is set but unknown leaves the item
    // without an icon and ImageUrl is ignored. Channel items are playable; every other type is
    // browsable, so selecting it triggers another OnLoadChildren with its MediaID.
    private MediaBrowser.MediaItem CreateMediaItem(CarItem mediaItem)
    {
        var builder = new MediaDescription.Builder();
        builder.SetMediaId(mediaItem.MediaID);
        builder.SetTitle(mediaItem.Name);
        if (!String.IsNullOrEmpty(mediaItem.Description)) {
            builder.SetSubtitle(mediaItem.Description);
        }

        if (!String.IsNullOrEmpty(mediaItem.Icon)) {
            int drawableID = GetDrawableID(mediaItem.Icon);
            if (drawableID != -1) {
                builder.SetIconBitmap(BitmapFactory.DecodeResource(Resources, drawableID));
            }
        } else if (!String.IsNullOrEmpty(mediaItem.ImageUrl)) {
            builder.SetIconUri(global::Android.Net.Uri.Parse(mediaItem.ImageUrl));
        }

        MediaItemFlags flag = mediaItem.Type == CarItemType.Channel ? MediaItemFlags.Playable : MediaItemFlags.Browsable;

        return new MediaBrowser.MediaItem(builder.Build(), flag);
    }

    // Converts items in list order; an empty list yields an empty JavaList.
    private JavaList<MediaBrowser.MediaItem> CreateResult(System.Collections.Generic.IList<CarItem> list)
    {
        var resultList = new JavaList<MediaBrowser.MediaItem>();
        foreach (var mediaItem in list) {
            resultList.Add(CreateMediaItem(mediaItem));
        }

        return resultList;
    }

    private void DoBindings()
    {
        binding = new Binding();
        // Each bound property change calls UpdateMediaSessionInfo, which only queues work on the
        // UI thread.
        binding.Bind<IRemotePlayerManager>(m => m.CurrentTrack, UpdateMediaSessionInfo);

        binding.Bind<IRemotePlayerManager>(m => m.MustShowChannelCover, UpdateMediaSessionInfo);
        binding.Bind<IRemotePlayerManager>(m => m.MustShowChannelLoader, UpdateMediaSessionInfo);
        binding.Bind<IRemotePlayerManager>(m => m.CanSkip, UpdateMediaSessionInfo);
        binding.Bind<IRemotePlayerManager>(m => m.TrackLikeStatus, UpdateMediaSessionInfo);
        binding.Bind<IRemotePlayerManager>(m => m.CanSmartTune, UpdateMediaSessionInfo);
        binding.Bind<IRemotePlayerManager>(m => m.CurrentChannelPosition, UpdateMediaSessionInfo);
        binding.Bind<IRemotePlayerManager>(m => m.TrackDuration, UpdateMediaSessionInfo);

        // The source is assigned only after all bindings are registered.
        binding.BindingSource = remotePlayerManager;
    }

    // Returns true only after an OK result. A Retry result calls InitWellelorSession again at once
    // with no attempt limit. Device, subscriber and unexpected errors show a message and return
    // false. Destruction during an await returns false without a message.
    private async Task<bool> DoRefresh()
    {
        IWellelorSessionInitializer initializer = ServiceLocator.GetService<IWellelorSessionInitializer>();
        while (true) {
            InitSessionResult result = await initializer.InitWellelorSession();

            if (isDisposed) {
                return false;
            }

            switch (result.Result) {
            case InitSessionResult.ResultType.OK:
                return true;

            case InitSessionResult.ResultType.InvalidDevice:
            case InitSessionResult.ResultType.InvalidSubscriber:
                mediaSessionUpdater.ShowCriticalError(Strings.AndroidAutoNoValidSessionTitle);
                return false;

            case InitSessionResult.ResultType.UnexpectedError:
                mediaSessionUpdater.ShowError(Strings.AndroidAutoUnexpectedErrorTitle, Strings.AndroidAutoUnexpectedErrorMessage);
                return false;

            case InitSessionResult.ResultType.Retry:
                continue;

            default:
                // Unknown result codes throw; in OnLoadChildren this is caught and logged, and a
                // null result is sent.
                throw new ArgumentOutOfRangeException();
            }
        }
    }

    // Lets the player manager show a channel in the media session.
    private void LoadChannelCallback(Core.Data.Model.Channel channel)
    {
        mediaSessionUpdater.ShowChannel(channel);
    }

    // Completes a detached result asynchronously: on success it sends the converted items, on
    // failure it shows the mapped error and sends null.
    private void LoadChildren(string mediaId, Result result)
    {
        Cyrodor.UI.Utils.Promise <System.Collections.Generic.IList <CarItem>, Error>  promise = carManager.FetchData(mediaId);
        promise.OnThen += list => {
            result.SendResult(CreateResult(list));
        };
        promise.OnOtherwise += error => {
            ShowError(error);
            result.SendResult(null);
        };
    }

    private void OnUpdate()
    {
        ShowLastChannel();
    }

    // Lost connectivity overrides the error type. Expired and invalid sessions show the
    // no-valid-session title, server-down and server-has-no-data show the no-connection title,
    // NoData shows nothing, and every other type shows the generic error.
    private void ShowError(Error error)
    {
        if (!connectivityUtil.IsConnected) {
            mediaSessionUpdater.ShowCriticalError(Strings.AndroidAutoNoInternetConnectionTitle);
            return;
        }

        switch (error.ErrorType) {
        case Communication.Wellelor.ErrorType.ExpiredSession:
            mediaSessionUpdater.ShowCriticalError(Strings.AndroidAutoNoValidSessionTitle);
            break;
        case Communication.Wellelor.ErrorType.InvalidSession:
            mediaSessionUpdater.ShowCriticalError(Strings.AndroidAutoNoValidSessionTitle);
            break;
        case Communication.Wellelor.ErrorType.MidiaServerDown:
            mediaSessionUpdater.ShowCriticalError(Strings.AndroidAutoNoInternetConnectionTitle);
            break;
        case Communication.Wellelor.ErrorType.MidiaHasNoData:
            mediaSessionUpdater.ShowCriticalError(Strings.AndroidAutoNoInternetConnectionTitle);
            break;
        case Communication.Wellelor.ErrorType.NoData:
            break;
        default:
            mediaSessionUpdater.ShowError(Strings.AndroidAutoUnexpectedErrorTitle, Strings.AndroidAutoUnexpectedErrorMessage);
            break;
        }
    }

    // Acts only when the account is ready and LoadLastPlayedChannel returns false. It then shows
    // the current channel if that channel has a non-empty Id, otherwise an empty player.
    private void ShowLastChannel()
    {
        if (carManager.IsAccountReadyToPlay() && remotePlayerManager.LoadLastPlayedChannel() == false) {
            if (!String.IsNullOrEmpty(remotePlayerManager.Channel?.Id)) {
                mediaSessionUpdater.ShowChannel(remotePlayerManager.Channel);
            } else {
                mediaSessionUpdater.ShowEmptyPlayer();
            }
        }
    }

    private void ShowSearchError(string title, string message)
    {
        mediaSessionUpdater.ShowError(title, message);
    }

    // Runs from the UI thread queue; the session hears about the track only when UpdateMediaInfo
    // returns true.
    private void UpdateMediaSession()
    {
        if (mediaInfo.UpdateMediaInfo(remotePlayerManager)) {
            mediaSessionUpdater.OnCurrentTrackUpdated(mediaInfo);
        }
    }

    private void UpdateMediaSessionInfo()
    {
        // Binding and tuning callbacks all go through the UI thread queue, and OnDestroy cancels
        // any still pending.
        uiThread.Post(UpdateMediaSession);
    }

    // Follows the service's started and foreground state from session playback events.
    // canBeginNotification stays false until the first Playing state, so pause and metadata
    // updates before then are ignored. lastState keeps the latest state for metadata-only
    // refreshes.
    private class ServiceHelper
    {
        private readonly MediaNotificationManager mediaNotificationManager;
        private readonly CyrodorMediaBrowserService service;

        private bool canBeginNotification;
        private PlaybackState lastState;
        private bool serviceInStartedState;

        public ServiceHelper(CyrodorMediaBrowserService service)
        {
            this.service = service;
            mediaNotificationManager = new MediaNotificationManager(service);
        }

        public void OnMediaSessionMetadataUpdated(MediaMetadata metadata)
        {
            UpdateNotificationMetadata(metadata);
        }

        public void OnMediaSessionPlaybackStateChanged(PlaybackState playbackState, MediaMetadata metadata)
        {

            // States other than Playing, Paused and Stopped are ignored.
            switch (playbackState.State) {
            case PlaybackStateCode.Playing:
                MoveServiceToStartedState(playbackState, metadata);
                break;
            case PlaybackStateCode.Paused:
                UpdateNotificationForPause(playbackState, metadata);
                break;
            case PlaybackStateCode.Stopped:
                MoveServiceOutOfStartedState();
                break;
            }
        }

        private void MoveServiceOutOfStartedState()
        {
            lastState = null;
            // Below API 33 the boolean overload is used; true removes the notification, the same
            // as the Remove flag.
            if ((int)global::Android.OS.Build.VERSION.SdkInt < 33) {
                service.StopForeground(true);
            } else {
                service.StopForeground(StopForegroundFlags.Remove);
            }
            // Stopping also clears both flags, so the next Playing state starts the service again
            // and a pause before that is ignored.
            service.StopSelf();

            serviceInStartedState = false;
            canBeginNotification = false;
        }

        private void MoveServiceToStartedState(PlaybackState state, MediaMetadata metadata)
        {
            canBeginNotification = true;

            lastState = state;

            Notification notification = mediaNotificationManager.GetNotification(metadata, state, service.SessionToken);

            // StartForegroundService is called only on the first Playing state after a stop. Each
            // later Playing state just refreshes the foreground notification under the shared ID.
            if (!serviceInStartedState) {
                ContextCompat.StartForegroundService(service, new Intent(service, typeof(CyrodorMediaBrowserService)));
                serviceInStartedState = true;
            }

            service.StartForeground(MediaNotificationManager.NOTIFICATION_ID, notification);
        }

        private void UpdateNotificationForPause(PlaybackState state, MediaMetadata metadata)
        {
            if (!canBeginNotification) {
                return;
            }

            lastState = state;

            // On pause the service leaves the foreground but keeps the notification (false or
            // Detach), then reposts it with the paused state so its first button becomes Play.
            if ((int)global::Android.OS.Build.VERSION.SdkInt < 33) {
                service.StopForeground(false);
            } else {
                service.StopForeground(StopForegroundFlags.Detach);
            }

            Notification notification = mediaNotificationManager.GetNotification(metadata, state, service.SessionToken);
            mediaNotificationManager.NotificationManager.Notify(MediaNotificationManager.NOTIFICATION_ID, notification);
        }

        private void UpdateNotificationMetadata(MediaMetadata metadata)
        {
            if (!canBeginNotification) {
                return;
            }

            // Metadata that arrives after a stop, with no state to render it with, is dropped.
            if (lastState == null) {
                return;
            }

            Notification notification = mediaNotificationManager.GetNotification(metadata, lastState, service.SessionToken);
            mediaNotificationManager.NotificationManager.Notify(MediaNotificationManager.NOTIFICATION_ID, notification);
        }
    }
}

/// <summary>
/// Extras keys and content-style hint values sent in OnGetRoot; only the category-list and grid
/// values are used there.
/// </summary>
public static class AndroidAutoConstants
{
    public static String CONTENT_STYLE_SUPPORTED = "android.media.browse.CONTENT_STYLE_SUPPORTED";
    public static String CONTENT_STYLE_PLAYABLE_HINT = "android.media.browse.CONTENT_STYLE_PLAYABLE_HINT";
    public static String CONTENT_STYLE_BROWSABLE_HINT = "android.media.browse.CONTENT_STYLE_BROWSABLE_HINT";
    public static int CONTENT_STYLE_LIST_ITEM_HINT_VALUE = 1;
    public static int CONTENT_STYLE_GRID_ITEM_HINT_VALUE = 2;
    public static int CONTENT_STYLE_CATEGORY_LIST_ITEM_HINT_VALUE = 3;
    public static int CONTENT_STYLE_CATEGORY_GRID_ITEM_HINT_VALUE = 4;
}
