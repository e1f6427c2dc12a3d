/*
 * Feeds an Android MediaSession (lockscreen and notification controls) with metadata and a
 * playback state built from player info, channels, errors or an empty-player view. Most public
 * calls post their work to the UI thread queue and do nothing once disposed; OnCurrentTrackUpdated
 * runs on the caller's thread. All views share one reused MediaMetadata.Builder, so any key a view
 * does not set keeps its value from an earlier view. Cover art loads asynchronously by URI. A
 * finished load replaces the local bitmap and, if the caller is not still inside UpdateCoverUri,
 * pushes updated metadata by itself. Every push goes through SetMediaSessionData or UpdateImage,
 * which also raise the two subscriber events.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.Graphics;
using Android.Media;
using Android.Media.Session;
using Wellelor.Android.MediaService;
using Wellelor.Android.utilities;
using Wellelor.Core.Constant;
using Wellelor.Core.Data.Model;
using Wellelor.Core.PlayerHelper;
using Wellelor.Core.Service;
using Cyrodor.Audio.Session;
using Cyrodor.UI.Logging;
using Cyrodor.UI.Threading;
using Cyrodor.UI.Utils;

namespace Wellelor.Android.MediaSessionCyrodor
{
    /// <summary>
    /// A low level component called to update the lockscreen
    /// </summary>
    public class MediaSessionUpdater : IMediaSessionUpdater, IDisposable
    {
        /// <summary>
        /// Action ids for the custom buttons that SetPlayerButtons and AddSmartTunerButton add to
        /// the playback state.
        /// </summary>
        public const string CUSTOM_ACTION_LIKE               = "CUSTOM_ACTION_LIKE";
        public const string CUSTOM_ACTION_UNLIKE             = "CUSTOM_ACTION_UNLIKE";
        public const string CUSTOM_ACTION_SMART_TUNE         = "CUSTOM_ACTION_SMART_TUNE";
        public const string CUSTOM_ACTION_DISABLED_SMART_TUNE= "CUSTOM_ACTION_DISABLED_SMART_TUNE";
        public const string CUSTOM_ACTION_DISABLED_SKIP      = "CUSTOM_ACTION_DISABLED_SKIP";

        /// <summary>
        /// Metadata key set to 1 for channel-cover and loading views and to 0 for real tracks.
        /// </summary>
        public const string EXTRA_METADATA_ADVERTISEMENT = "android.media.metadata.ADVERTISEMENT";

        /// <summary>
        /// 32x32 transparent bitmap that AlbumArt returns while no cover has been loaded or a load
        /// failed.
        /// </summary>
        private readonly Bitmap noAlbumArt;
        private readonly IUIThreadQueue uiThreadQueue;

        private IAudioSessionAndroid audioSessionAndroid;
        private bool callingUpdateCoverUriAsync;
        /// <summary>
        /// Latest cover load started; a finished load whose task no longer matches this one is
        /// discarded.
        /// </summary>
        private Task<FFImageLoading.Drawables.SelfDisposingBitmapDrawable> currentLoaderTask;

        private bool isDisposed;
        private Bitmap localImage;
        /// <summary>
        /// Shared across all views and only ever added to, never cleared.
        /// </summary>
        private MediaMetadata.Builder metadataBuilder;

        private Uri oldUri;
        /// <summary>
        /// Both events start as empty delegates, so they can be invoked and have their invocation
        /// lists read without null checks.
        /// </summary>
        private event Action<MediaMetadata> OnMediaSessionMetadataUpdatedDelegate = delegate { };
        private event Action<PlaybackState, MediaMetadata> OnMediaSessionPlaybackStateChangedDelegate = delegate { };

        private readonly object imageLock = new object();
        private readonly InstanceHolder instanceHolder = new InstanceHolder();
        private readonly BitmapLoader loader = new BitmapLoader();

        public MediaSessionUpdater(IAudioSessionAndroid audioSessionAndroid, IUIThreadQueue uiThreadQueue)
        {
            metadataBuilder = new MediaMetadata.Builder();

            this.audioSessionAndroid = instanceHolder.Hold(audioSessionAndroid);
            this.uiThreadQueue = instanceHolder.Hold(uiThreadQueue);

            // Create an empty bitmap to be used as a placeholder
            noAlbumArt = Bitmap.CreateBitmap(32, 32, Bitmap.Config.Argb8888);
            noAlbumArt.EraseColor(Color.Transparent);
        }

        /// <summary>
        /// The add accessor ignores a handler that is already subscribed, so subscribing twice
        /// still gives one call per update.
        /// </summary>
        public event Action<MediaMetadata> OnMediaSessionMetadataUpdated
        {
            add
            {
                if(!OnMediaSessionMetadataUpdatedDelegate.GetInvocationList().Contains(value))
                {
                    this.OnMediaSessionMetadataUpdatedDelegate += value;
                }
            }

            remove
            {
                this.OnMediaSessionMetadataUpdatedDelegate -= value;
            }
        }

        public event Action<PlaybackState, MediaMetadata> OnMediaSessionPlaybackStateChanged
        {
            add
            {
                if (!OnMediaSessionPlaybackStateChangedDelegate.GetInvocationList().Contains(value))
                {
                    this.OnMediaSessionPlaybackStateChangedDelegate += value;
                }
            }

            remove
            {
                this.OnMediaSessionPlaybackStateChangedDelegate -= value;
            }
        }

        /// <summary>
        /// Pushes a Stopped state with position -1 and speed 0, using actions and buttons derived
        /// from a default media info. Metadata is whatever the shared builder already holds.
        /// </summary>
        public void DismissNotification()
        {
            uiThreadQueue.Post(() =>
            {
                if (isDisposed)
                {
                    return;
                }

                var playbackStateBuilder =
                    GetPlaybackStateBuilder(new WellelorMediaInfo());
                playbackStateBuilder.SetState(PlaybackStateCode.Stopped, -1L, 0);

                SetMediaSessionData(playbackStateBuilder.Build(), metadataBuilder.Build());
            });
        }

        /// <summary>
        /// Standard dispose pattern; no finalizer is declared, so only the disposing branch ever
        /// runs.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Picks one of four views. An empty or missing channel id gives Stopped with no metadata
        /// change. A channel cover gives Paused with the channel name. A current track gives full
        /// track metadata, and with no track the view shows the loading label as Connecting.
        /// UpdateCoverUri runs before AlbumArt is read, so a cover that loads synchronously is
        /// already included in this push.
        /// </summary>
        public void OnCurrentTrackUpdated(WellelorMediaInfo mediaInfo)
        {
            PlaybackState.Builder playbackStateBuilder = GetPlaybackStateBuilder(mediaInfo);

            if (string.IsNullOrEmpty(mediaInfo.Channel?.Id))
            {
                playbackStateBuilder.SetState(PlaybackStateCode.Stopped, -1L, 0);
            }
            else if (mediaInfo.MustShowChannelCover)
            {
                // The channel branches request the Medium cover, while the track branch requests
                // the album's Low cover.
                UpdateCoverUri(mediaInfo.Channel.GetChannelCoverUri(Communication.Wellelor.DataOption.Medium));

                metadataBuilder.PutLong(EXTRA_METADATA_ADVERTISEMENT, 1L);
                metadataBuilder.PutString(MediaMetadata.MetadataKeyTitle, mediaInfo.Channel.Name);
                metadataBuilder.PutString(MediaMetadata.MetadataKeyAlbum, "");
                metadataBuilder.PutString(MediaMetadata.MetadataKeyAlbumArtist, "");
                metadataBuilder.PutString(MediaMetadata.MetadataKeyArtist, "");
                metadataBuilder.PutBitmap(MediaMetadata.MetadataKeyAlbumArt, AlbumArt);

                playbackStateBuilder.SetState(PlaybackStateCode.Paused, -1L, 0);
            }
            else if (mediaInfo.CurrentTrack != null)
            {
                UpdateCoverUri(mediaInfo.CurrentTrack.Album.Covers.GetAlbumCoverUri(Communication.Wellelor.DataOption.Low));

                metadataBuilder.PutLong(EXTRA_METADATA_ADVERTISEMENT, 0L);
                metadataBuilder.PutString(MediaMetadata.MetadataKeyTitle, mediaInfo.CurrentTrack.Title);
                metadataBuilder.PutString(MediaMetadata.MetadataKeyAlbum, mediaInfo.CurrentTrack.Album.Title);
                metadataBuilder.PutString(MediaMetadata.MetadataKeyAlbumArtist, mediaInfo.CurrentTrack.ArtistDisplayWithNames);
                metadataBuilder.PutString(MediaMetadata.MetadataKeyArtist, mediaInfo.CurrentTrack.ArtistDisplayWithNames);
                metadataBuilder.PutBitmap(MediaMetadata.MetadataKeyAlbumArt, AlbumArt);
                // Only the track branch sets a duration, so later channel or loading views still
                // carry the last track's duration.
                metadataBuilder.PutLong(MediaMetadata.MetadataKeyDuration, (long)mediaInfo.TrackDuration.TotalMilliseconds);

                // MustShowChannelCover is always false here because the branch before caught it.
                // The state is therefore Buffering when the loader is shown and Playing otherwise,
                // at the current position with speed 1.
                playbackStateBuilder.SetState(
                    ConvertPlaybackState(mediaInfo.MustShowChannelCover, mediaInfo.MustShowChannelLoader),
                    (long)mediaInfo.CurrentTime.TotalMilliseconds,
                    1
                );
            }
            else
            {
                // This branch is reached only with a non-empty channel id, so Channel is not null
                // here.
                UpdateCoverUri(mediaInfo.Channel.GetChannelCoverUri(Communication.Wellelor.DataOption.Medium));

                metadataBuilder.PutLong(EXTRA_METADATA_ADVERTISEMENT, 1L);
                metadataBuilder.PutString(MediaMetadata.MetadataKeyTitle, mediaInfo.Channel?.Name ?? "");
                metadataBuilder.PutString(MediaMetadata.MetadataKeyAlbum, "");
                metadataBuilder.PutString(MediaMetadata.MetadataKeyAlbumArtist, Wellelor.Core.Resources.Strings.LoadingLabel);
                metadataBuilder.PutString(MediaMetadata.MetadataKeyArtist, "");
                metadataBuilder.PutBitmap(MediaMetadata.MetadataKeyAlbumArt, AlbumArt);

                playbackStateBuilder.SetState(PlaybackStateCode.Connecting, -1L, 0);
            }

            SetMediaSessionData(playbackStateBuilder.Build(), metadataBuilder.Build());
        }

        /// <summary>
        /// Channel preview with only the Play action and no custom buttons, shown as Paused.
        /// </summary>
        public void ShowChannel(Channel channel)
        {
            uiThreadQueue.Post(() =>
            {
                if (isDisposed)
                {
                    return;
                }

                Logs.Debug(() => "ShowChannel " + channel.Name);

                UpdateCoverUri(channel.GetChannelCoverUri(Communication.Wellelor.DataOption.Medium));

                var playbackStateBuilder = new PlaybackState.Builder();
                playbackStateBuilder.SetActions(PlaybackState.ActionPlay);
                metadataBuilder.PutString(MediaMetadata.MetadataKeyTitle, channel.Name);
                metadataBuilder.PutString(MediaMetadata.MetadataKeyAlbum, "");
                metadataBuilder.PutString(MediaMetadata.MetadataKeyAlbumArtist, "");
                metadataBuilder.PutString(MediaMetadata.MetadataKeyArtist, "");
                metadataBuilder.PutBitmap(MediaMetadata.MetadataKeyAlbumArt, AlbumArt);

                playbackStateBuilder.SetState(PlaybackStateCode.Paused, -1L, 0);

                SetMediaSessionData(playbackStateBuilder.Build(), metadataBuilder.Build());
            });
        }

        /// <summary>
        /// Changes only the album-artist key to the message; title, art and other keys stay from
        /// the previous view. Sets Error with position 0 and no actions.
        /// </summary>
        public void ShowCriticalError(string errorMessage)
        {
            uiThreadQueue.Post(() =>
            {
                if (isDisposed)
                {
                    return;
                }

                Logs.Warning(() => "ShowCriticalError " + errorMessage);

                metadataBuilder.PutString(MediaMetadata.MetadataKeyAlbumArtist, errorMessage);

                var playbackStateBuilder = new PlaybackState.Builder();
                playbackStateBuilder.SetErrorMessage(errorMessage);
                playbackStateBuilder.SetState(PlaybackStateCode.Error, 0L, 0);

                SetMediaSessionData(playbackStateBuilder.Build(), metadataBuilder.Build());
            });
        }

        /// <summary>
        /// Leaves the album-art key untouched, so the previous cover or placeholder stays visible.
        /// </summary>
        public void ShowEmptyPlayer()
        {
            uiThreadQueue.Post(() =>
            {
                if (isDisposed)
                {
                    return;
                }

                Logs.Debug("ShowEmptyPlayer");

                var playbackStateBuilder = new PlaybackState.Builder();
                playbackStateBuilder.SetActions(PlaybackState.ActionPlay);
                metadataBuilder.PutString(MediaMetadata.MetadataKeyTitle, Wellelor.Core.Resources.Strings.AndroidAutoEmptyPlayerTitle);
                metadataBuilder.PutString(MediaMetadata.MetadataKeyAlbum, "");
                metadataBuilder.PutString(MediaMetadata.MetadataKeyAlbumArtist, Wellelor.Core.Resources.Strings.AndroidAutoEmptyPlayerMessage);
                metadataBuilder.PutString(MediaMetadata.MetadataKeyArtist, "");

                playbackStateBuilder.SetState(PlaybackStateCode.Paused, -1L, 0);
                SetMediaSessionData(playbackStateBuilder.Build(), metadataBuilder.Build());
            });
        }

        /// <summary>
        /// Shows the title and message in the title and album-artist slots, with Play as the only
        /// action.
        /// </summary>
        public void ShowError(string title, string message)
        {
            uiThreadQueue.Post(() =>
            {
                if (isDisposed)
                {
                    return;
                }

                Logs.Warning(() => "ShowError" + title);

                var playbackStateBuilder = new PlaybackState.Builder();
                playbackStateBuilder.SetActions(PlaybackState.ActionPlay);

                metadataBuilder.PutString(MediaMetadata.MetadataKeyTitle, title);
                metadataBuilder.PutString(MediaMetadata.MetadataKeyAlbum, "");
                metadataBuilder.PutString(MediaMetadata.MetadataKeyAlbumArtist, message);
                metadataBuilder.PutString(MediaMetadata.MetadataKeyArtist, "");

                playbackStateBuilder.SetState(PlaybackStateCode.Paused, -1L, 0);

                SetMediaSessionData(playbackStateBuilder.Build(), metadataBuilder.Build());
            });
        }

        /// <summary>
        /// Setting isDisposed first makes queued UI-thread work and pending cover loads return
        /// without touching the builder, which is released just after.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                isDisposed = true;
                metadataBuilder?.Dispose();
                metadataBuilder = null;
                localImage?.Dispose();
                localImage = null;
                if (noAlbumArt != null)
                {
                    noAlbumArt.Recycle();
                    noAlbumArt.Dispose();
                }

                instanceHolder.Dispose();

                audioSessionAndroid = null;
                oldUri = null;
                loader.Cancel();

                // Dropping all subscribers keeps late callbacks from reaching them.
                OnMediaSessionMetadataUpdatedDelegate = delegate { };
                OnMediaSessionPlaybackStateChangedDelegate = delegate { };
            }
        }

        /// <summary>
        /// Falls back to the placeholder whenever no loaded cover is held.
        /// </summary>
        private Bitmap AlbumArt => localImage ?? noAlbumArt;

        /// <summary>
        /// Fills a button slot with a blank action so the real buttons keep their positions.
        /// </summary>
        private void AddEmptyButton(PlaybackState.Builder playbackStateBuilder)
        {
            playbackStateBuilder.AddCustomAction("EmptyButton", "EmptyButton", Resource.Drawable.empty_icon);
        }

        /// <summary>
        /// Needs both a known state (Visible or Invisible) and a position from 0 to 4 to add a real
        /// button. For example, Visible at position 2 adds SmartTune with smart_tune_2, while
        /// position 5 or any other state adds an empty slot instead.
        /// </summary>
        private void AddSmartTunerButton(PlaybackState.Builder playbackStateBuilder,
            ButtonState canSmartTune, int currentSmartTunerPosition)
        {
            var customAction = "";
            var customActionName = "";
            var icon = 0;

            switch (canSmartTune)
            {
                case ButtonState.Visible:
                    customAction = CUSTOM_ACTION_SMART_TUNE;
                    customActionName = "SmartTune";
                    break;
                case ButtonState.Invisible:
                    customAction = CUSTOM_ACTION_DISABLED_SMART_TUNE;
                    customActionName = "DisabledSmartTune";
                    break;
            }

            switch (currentSmartTunerPosition)
            {
                case 0:
                    icon = Resource.Drawable.smart_tune_0;
                    break;
                case 1:
                    icon = Resource.Drawable.smart_tune_1;
                    break;
                case 2:
                    icon = Resource.Drawable.smart_tune_2;
                    break;
                case 3:
                    icon = Resource.Drawable.smart_tune_3;
                    break;
                case 4:
                    icon = Resource.Drawable.smart_tune_4;
                    break;
            }

            // Any unmatched case leaves one of these at its initial empty or zero value.
            if (customAction != "" && customActionName != "" && icon != 0)
            {
                playbackStateBuilder.AddCustomAction(customAction, customActionName, icon);
            }
            else
            {
                AddEmptyButton(playbackStateBuilder);
            }
        }

        /// <summary>
        /// Cover has priority over loader: cover gives Stopped, loader gives Buffering, and neither
        /// gives Playing.
        /// </summary>
        private PlaybackStateCode ConvertPlaybackState(bool mustShowChannelCover, bool mustShowChannelLoader)
        {
            if (mustShowChannelCover)
            {
                return PlaybackStateCode.Stopped;
            }
            else if (mustShowChannelLoader)
            {
                return PlaybackStateCode.Buffering;
            }
            else
            {
                return PlaybackStateCode.Playing;
            }
        }

        /// <summary>
        /// Play, pause and stop actions are always offered. Skip to next is added only when
        /// skipping is visible, skips remain, and neither the channel cover nor the loader is
        /// shown. For example, NbrAvailableSkip 3 adds it, 0 does not, and -1 also adds it.
        /// </summary>
        private PlaybackState.Builder GetPlaybackStateBuilder(WellelorMediaInfo mediaInfo)
        {
            long actions = PlaybackState.ActionPlayPause | PlaybackState.ActionPlay
                | PlaybackState.ActionPause | PlaybackState.ActionStop;

            if (mediaInfo.CanSkip == ButtonState.Visible && (mediaInfo.NbrAvailableSkip > 0 || mediaInfo.NbrAvailableSkip == -1))
            {
                if (!mediaInfo.MustShowChannelCover && !mediaInfo.MustShowChannelLoader)
                {
                    actions |= PlaybackState.ActionSkipToNext;
                }
            }

            var playbackStateBuilder = new PlaybackState.Builder();
            playbackStateBuilder.SetActions(actions);

            SetPlayerButtons(playbackStateBuilder, mediaInfo);

            return playbackStateBuilder;
        }

        /// <summary>
        /// Without a session nothing is pushed and no event is raised. Metadata is set before the
        /// playback state, and subscribers then receive both.
        /// </summary>
        private void SetMediaSessionData(PlaybackState playbackState, MediaMetadata metadata)
        {
            var mediaSession = this.audioSessionAndroid?.MediaSession;

            if (mediaSession == null)
            {
                return;
            }

            mediaSession.SetMetadata(metadata);
            mediaSession.SetPlaybackState(playbackState);

            OnMediaSessionPlaybackStateChangedDelegate(playbackState, metadata);
        }

        /// <summary>
        /// Podcasts get no custom buttons. Before the Post tuned state, four blank slots are added.
        /// Otherwise the order is: like slot, optional skip, blank, then smart-tune slot. For
        /// example, Like with visible skip and no cover or loader gives Like, Skip, blank,
        /// SmartTune, which is four entries. Like with invisible skip and 2 skips left gives three
        /// entries, because the skip button is left out.
        /// </summary>
        private void SetPlayerButtons(PlaybackState.Builder playbackStateBuilder, WellelorMediaInfo mediaInfo)
        {
            if (mediaInfo.Channel?.ChannelType == Communication.Wellelor.ChannelType.Podcast)
            {
                return;
            }

            if (mediaInfo.TunedState != TunedState.Post)
            {
                AddEmptyButton(playbackStateBuilder);
                AddEmptyButton(playbackStateBuilder);
                AddEmptyButton(playbackStateBuilder);
                AddEmptyButton(playbackStateBuilder);
                return;
            }
            
            switch (mediaInfo.TrackLikeStatus)
            {
                case RemoteLikeButtonState.Like:
                    playbackStateBuilder.AddCustomAction(CUSTOM_ACTION_LIKE, "Like", Resource.Drawable.ic_like_off);
                    break;
                case RemoteLikeButtonState.Dislike:
                    playbackStateBuilder.AddCustomAction(CUSTOM_ACTION_UNLIKE, "Unlike", Resource.Drawable.like_experimental_icon);
                    break;
                default:
                    AddEmptyButton(playbackStateBuilder);
                    break;
            }

            switch (mediaInfo.CanSkip)
            {
                case ButtonState.Visible:
                {
                    if (!mediaInfo.MustShowChannelCover && !mediaInfo.MustShowChannelLoader)
                    {
                        playbackStateBuilder.AddCustomAction(CUSTOM_ACTION_DISABLED_SKIP, "Skip", Resource.Drawable.skip_icon);
                    }
                }
                    break;
                case ButtonState.Invisible:
                {
                    // When skipping is hidden, the skip button still appears if no skips are left,
                    // outside cover and loader views.
                    if (mediaInfo.NbrAvailableSkip == 0 && (!mediaInfo.MustShowChannelCover && !mediaInfo.MustShowChannelLoader))
                    {
                        playbackStateBuilder.AddCustomAction(CUSTOM_ACTION_DISABLED_SKIP, "Skip", Resource.Drawable.skip_icon);
                    }
                }
                    break;
            }
            
            AddEmptyButton(playbackStateBuilder);
            
            switch (mediaInfo.CanSmartTune)
            {
                case ButtonState.Gone:
                    AddEmptyButton(playbackStateBuilder);
                    break;
                default:
                    AddSmartTunerButton(playbackStateBuilder, mediaInfo.CanSmartTune, mediaInfo.CurrentSmartTunerPosition);
                    break;
            }
        }

        /// <summary>
        /// The same URI as last time returns at once, keeping the current image and starting no new
        /// load. A new URI clears the held image so AlbumArt shows the placeholder until the load
        /// finishes. A null URI only clears it.
        /// </summary>
        private void UpdateCoverUri(Uri newCoverUri)
        {
            if (oldUri == newCoverUri)
            {
                return;
            }

            oldUri = newCoverUri;
            localImage = null;

            if (newCoverUri != null)
            {
                // The flag stays true only during the synchronous part of the async call. If the
                // load finishes without suspending, UpdateImage stores the bitmap but leaves the
                // push to the caller, which reads AlbumArt next.
                callingUpdateCoverUriAsync = true;
                UpdateCoverUriAsync(newCoverUri);
                callingUpdateCoverUriAsync = false;
            }
        }

        /// <summary>
        /// Async void, so callers cannot await it; every load error is caught here and leaves the
        /// placeholder in place.
        /// </summary>
        private async void UpdateCoverUriAsync(Uri coverUri)
        {
            Task<FFImageLoading.Drawables.SelfDisposingBitmapDrawable> task = null;

            // Recording the task under the lock lets a later call replace it, so only the newest
            // request can update the image.
            lock (imageLock)
            {
                currentLoaderTask = null;

                if (coverUri != null)
                {
                    task = loader.LoadURL(coverUri.AbsoluteUri);
                    currentLoaderTask = task;
                }
            }

            if (task != null)
            {
                try
                {
                    var loaderTask = await task;
                    var drawable = loaderTask;

                    lock (imageLock)
                    {
                        // Skips results that arrive after disposal or after a newer load has
                        // started.
                        if (!isDisposed && currentLoaderTask == task)
                        {
                            UpdateImage(drawable.Bitmap, coverUri);
                        }
                    }

                    // Called after UpdateImage has made its own copy, so the loader's drawable is
                    // no longer needed here.
                    drawable.SetNoLongerDisplayed();
                }
                catch (Exception)
                {
                    // ignored
                }
            }
        }

        /// <summary>
        /// Also checks that the URI still matches the current cover, as a second guard against
        /// stale loads.
        /// </summary>
        private void UpdateImage(Bitmap aImage, Uri coverUri)
        {
            if (isDisposed)
            {
                return;
            }

            if (aImage != null && oldUri == coverUri)
            {
                // keep old image for recycling
                var oldImage = localImage;

                try
                {
                    // we need a local copy as Ffimageloader can manipulate the image (ex downscale)
                    var tmpImage = aImage;
                    // Copies with the source config and an immutable result.
                    localImage = tmpImage.Copy(tmpImage.GetConfig(), false);

                    // Only a load that completed after UpdateCoverUri returned pushes metadata
                    // here. It raises the metadata event but not the playback-state event.
                    if (!callingUpdateCoverUriAsync)
                    {
                        metadataBuilder.PutBitmap(MediaMetadata.MetadataKeyAlbumArt, AlbumArt);

                        var mediaSession = this.audioSessionAndroid?.MediaSession;

                        if (mediaSession != null)
                        {
                            var metadata = metadataBuilder.Build();
                            mediaSession.SetMetadata(metadata);
                            OnMediaSessionMetadataUpdatedDelegate(metadata);
                        }
                    }
                }
                catch (Exception)
                {
                    // A failed copy falls back to the placeholder rather than keeping a half-set
                    // image.
                    localImage = null;
                }

                // The previous bitmap is recycled only after the new one has replaced it, so
                // AlbumArt never returns a recycled bitmap.
                if (oldImage != null)
                {
                    oldImage.Recycle();
                    oldImage.Dispose();
                }
            }
        }
    }
}
