/*
 * Manages the Android app's backdrop, which is one of three things: a fixed drawable for each
 * Background value, an image loaded from a URL (optionally blurred), or an intro video placed in
 * the main layer's background container. Image changes go through TransitionToBackground, which
 * cross-fades in BackgroundImageView from the last drawable shown to the new one. SetBackground
 * and every URL load bump the counter bgToken, so a URL image that arrives after a newer request
 * is dropped. The video element and player are built on the first PlayBackgroundVideo call and
 * paused while the app is in the background. StopBackgroundVideo tears them down, and Dispose and
 * Reset also reach it.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Widget;

using Communication.Wellelor;

using Wellelor.Core.Page;
using Wellelor.Core.Setup;

using Cyrodor.UI.Controller;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Threading;
using Cyrodor.UI.Utils;
using Cyrodor.UI.Widget;
using Cyrodor.Video;

using System;
using System.ComponentModel;

using AndroidX.Core.Content;

using ContextCompat = AndroidX.Core.Content.ContextCompat;

namespace Wellelor.Android.utilities;

public class AndroidBackgroundManager : IBackgroundManager, IDisposable
{
    private readonly IActivityService activityService;
    private readonly IAppBackgroundManager appBackgroundManager;
    private readonly ILayerService layerService;
    private readonly IUIThreadQueue uiThread;
    private readonly BitmapLoader loader = new BitmapLoader();
    private readonly BgConfig bgConfig = new BgConfig();
    /// <summary>
    /// Each async URL load captures this value and compares it after every await. For example, load
    /// A captures 5, then SetBackground raises the counter to 6; when A's image arrives, 5 != 6, so
    /// A gives up.
    /// </summary>
    private int bgToken;
    /// <summary>
    /// Last requested Background, used to skip repeated SetBackground calls. A URL load sets it to
    /// Default.
    /// </summary>
    private Background currentBackground;
    /// <summary>
    /// The drawable last passed to TransitionToBackground, used as the starting frame of the next
    /// cross-fade.
    /// </summary>
    private Drawable previousBackground;
    private VideoElement videoElement;
    private VideoPlayer videoPlayer;

    public AndroidBackgroundManager(IActivityService activityService, ILayerService layerService,
        IUIThreadQueue uiThread, IAppBackgroundManager appBackgroundManager)
    {
        this.activityService = activityService ?? throw new ArgumentNullException(nameof(activityService));
        this.layerService = layerService ?? throw new ArgumentNullException(nameof(layerService));
        this.uiThread = uiThread ?? throw new ArgumentNullException(nameof(uiThread));
        this.appBackgroundManager = appBackgroundManager ?? throw new ArgumentNullException(nameof(appBackgroundManager));
    }

    public ImageView BackgroundImageView { get; set; }

    public virtual void PlayBackgroundVideo()
    {
        // SetBackground pauses and hides any existing video, so it must run before the
        // show-and-play steps below. It also fades in the still image for Video.
        if (currentBackground != Background.Video)
            SetBackground(Background.Video);

        // The first call creates the element and player and subscribes to app background changes.
        // Later calls only show and resume the existing pair.
        if (videoElement == null)
        {
           appBackgroundManager.IsInBackgroundChanged += IsInBackgroundChanged;
            videoElement = new VideoElement
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.MatchParent,
                UseDefaultControls = false,
                VideoContentMode = VideoContentMode.AspectFill
            };
            videoPlayer = new VideoPlayer(uiThread)
            {
                AllowExternalPlayback = false
            };
            videoPlayer.PropertyChanged += VideoPlayerOnPropertyChanged;
            videoElement.SetPlayer(videoPlayer);
            ((IContainerProperty)((WellelorMainLayerLayout)layerService.MainLayerLayout).BackgroundContainer).AddChild(videoElement);
            // AppInformation.Brand chooses which local mp4 asset plays.
            videoPlayer.PlayLocalAsset(AppInformation.Brand == AppBrand.Music ? "intro" : "business_intro", "mp4");
        }
        else
        {
            videoElement.Visibility = Visibility.Visible;
            videoPlayer.Play();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }

    public void PauseBackgroundVideo()
    {
        // Does nothing before the first play. Otherwise the player is kept and the element is set
        // to Gone, so PlayBackgroundVideo can resume it.
        if (videoElement != null)
        {
            videoPlayer.Pause();
            videoElement.Visibility = Visibility.Gone;
        }
    }

    public void Reset()
    {
        // Runs the same teardown as Dispose but does not call GC.SuppressFinalize.
        Dispose(true);
    }

    public void SetBackground(Background background)
    {
        // Repeating the current value returns here, so an ongoing fade is not restarted.
        if (currentBackground == background)
            return;

        PauseBackgroundVideo();
        currentBackground = background;

        Drawable drawable = GetDrawable(background);

        // Default and unlisted values give null. The current image then stays, but
        // currentBackground is still updated and the video paused. Because bgToken is not bumped
        // here, a pending URL load can still complete.
        if (drawable == null) 
            return;

        // Any URL load that is still running becomes stale.
        bgToken++;
        TransitionToBackground(drawable);
    }

    public void SetBackgroundUrl(System.Uri url, bool blurred = false)
    {
        PauseBackgroundVideo();
        // Delegates to the overload below with no callback.
        SetBackgroundUrl(url, null, blurred);
    }

    public async void SetBackgroundUrl(System.Uri url, Action onBackgroundLoaded, bool blurred = false)
    {
        PauseBackgroundVideo();
        currentBackground = Background.Default;
        // Bumps the counter and keeps this call's own value for the stale checks after each await.
        int currentToken = ++bgToken;

        FFImageLoading.Drawables.SelfDisposingBitmapDrawable drawable = null;

        try
        {
            // Any load failure leaves drawable null, so the backdrop stays as it was and the
            // callback is not invoked.
            drawable = await loader.LoadURL(url.AbsoluteUri);
        }
        catch (Exception)
        {
            // ignored
        }

        if (drawable != null)
        {
            // A newer SetBackground or URL request arrived during the load, so this result is
            // discarded.
            if (currentToken != bgToken)
                return;

            if (blurred)
            {
                Bitmap bitmap = ((BitmapDrawable)drawable).Bitmap;
                FFImageLoading.Drawables.SelfDisposingBitmapDrawable currentDrawable = drawable;
                // The blurred copy is built with alpha 0.35 and saturation 1.0 written into the
                // shared bgConfig. The unblurred drawable is marked as no longer displayed, since
                // only the copy is shown.
                drawable = await ThreadUtils.CreateSimpleTask(() =>
                {
                    bgConfig.Alpha = 0.35f;
                    bgConfig.Saturation = 1.0f;
                    Bitmap blurBitmap = BlurUtils.BlurBitmap(bgConfig, bitmap);
                    var outputDrawable = new FFImageLoading.Drawables.SelfDisposingBitmapDrawable(Resources.System, blurBitmap);
                    currentDrawable.SetNoLongerDisplayed();
                    currentDrawable = null;
                    return outputDrawable;
                });

                // Blurring is another await, so the stale check is repeated.
                if (currentToken != bgToken)
                    return;
            }

            // The callback runs only when this image is actually applied, just before the fade
            // starts.
            onBackgroundLoaded?.Invoke();
            TransitionToBackground(drawable);
        }
    }

    public void StopBackgroundVideo()
    {
        // Does nothing if no video was created. Clearing videoElement makes the next
        // PlayBackgroundVideo rebuild both the element and the player.
        if (videoElement != null)
        {
            if (appBackgroundManager != null)
            {
                appBackgroundManager.IsInBackgroundChanged -= IsInBackgroundChanged;
            }
            ((WellelorMainLayerLayout)layerService.MainLayerLayout)?.BackgroundContainer.RemoveChild(videoElement);
            videoPlayer?.Pause();
            videoPlayer?.Dispose();
            videoElement?.Dispose();
            videoElement = null;
        }
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            StopBackgroundVideo();
            BackgroundImageView = null;
            videoElement = null;
            videoPlayer = null;
            // Stops loads still in progress in the loader.
            loader.Cancel();
        }
    }

    private Activity Activity => activityService.Activity;

    /// <summary>
    /// Maps each Background to a drawable resource of the current activity. Default and any value
    /// not listed return null, and callers treat null as leaving the image unchanged.
    /// </summary>
    private Drawable GetDrawable(Background background)
    {
        switch (background)
        {
            case Background.Default:
                return null;
            case Background.Movies:
                return ContextCompat.GetDrawable(Activity, Resource.Drawable.background_chat);
            case Background.TvShows:
                return ContextCompat.GetDrawable(Activity, Resource.Drawable.background_video);
            case Background.Lobby:
                return ContextCompat.GetDrawable(Activity, Resource.Drawable.background_casino);
            case Background.Video:
                return ContextCompat.GetDrawable(Activity, Resource.Drawable.background_wellelorbgvideo);
            case Background.UserAccount:
                return ContextCompat.GetDrawable(Activity, Resource.Drawable.background_account);
            case Background.OnDemandSports:
                return ContextCompat.GetDrawable(Activity, Resource.Drawable.background_sport);
            case Background.Live:
                return ContextCompat.GetDrawable(Activity, Resource.Drawable.background_music);
            case Background.LiveTV:
                return ContextCompat.GetDrawable(Activity, Resource.Drawable.background_wellelorsports);
            case Background.AdultCasino:
                return ContextCompat.GetDrawable(Activity, Resource.Drawable.background_games);
            case Background.ContactSupport:
                return ContextCompat.GetDrawable(Activity, Resource.Drawable.background_blank);
            case Background.Loading:
                return ContextCompat.GetDrawable(Activity, Resource.Drawable.background_news);
            case Background.LeftFullWidth:
                return ContextCompat.GetDrawable(Activity, Resource.Drawable.background_featuredlive);
            case Background.RightFullWidth:
                return ContextCompat.GetDrawable(Activity, Resource.Drawable.background_reallivesports);
            case Background.Tertiary:
                return ContextCompat.GetDrawable(Activity, Resource.Drawable.background_web);
            case Background.Search:
                return ContextCompat.GetDrawable(Activity, Resource.Drawable.background_search);
            default:
                return null;
        }
    }

    private void IsInBackgroundChanged(object sender, bool e)
    {
        if (videoElement != null)
        {
            // e is true when the app goes to the background. The player is paused there and
            // resumed on return if the video is still shown.
            if (e)
            {
                videoPlayer.Pause();
            }
            else if (videoElement.Visibility == Visibility.Visible)
            {
                videoPlayer.Play();
            }
        }
    }

    private void TransitionToBackground(Drawable background)
    {
        // The first image is set directly with no fade. After that, a TransitionDrawable fades
        // from the previous drawable to the new one over AnimationSettings.TransitionDurationMS.
        // Passing the same instance again changes nothing.
        if (previousBackground != null)
        {
            if (background != previousBackground)
            {
                var transitionDrawable = new TransitionDrawable(new[] { previousBackground, background });
                BackgroundImageView?.SetImageDrawable(transitionDrawable);
                BackgroundImageView?.SetScaleType(ImageView.ScaleType.CenterCrop);
                transitionDrawable.CrossFadeEnabled = true;
                transitionDrawable.StartTransition(Cyrodor.UI.Controller.AnimationSettings.TransitionDurationMS);
            }
        }
        else
        {
            BackgroundImageView?.SetScaleType(ImageView.ScaleType.CenterCrop);
            BackgroundImageView?.SetImageDrawable(background);
        }

        // Updated even when BackgroundImageView is null, so the next fade starts from this
        // drawable.
        previousBackground = background;
    }

    private void VideoPlayerOnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // We will loop video.
        if (e.PropertyName == nameof(videoPlayer.State) && videoPlayer.State == PlayerState.Stopped)
        {
            // Only the position is reset to the start; this handler does not call Play.
            videoPlayer.SeekTo(0);
        }
    }
}
