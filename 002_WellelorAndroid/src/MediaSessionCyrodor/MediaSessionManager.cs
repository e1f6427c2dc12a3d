/*
 * Creates and owns the one Android MediaSession kept on the audio session, wiring media button
 * routing and a MediaSessionCallback to it. Init builds a session only when the audio session has
 * none, under a lock so that concurrent callers create at most one. GetMediaSession calls Init
 * first and therefore returns a ready session. Created objects are kept with the same
 * InstanceHolder, and Dispose deactivates the audio session before disposing that holder.
 */
using Android.App;
using Android.Content;
using Android.Media.Session;
using Android.OS;
using Wellelor.Core.Ads;
using Wellelor.Core.PlayerHelper;
using Wellelor.Core.Service;
using Cyrodor.Audio;
using Cyrodor.Audio.Session;
using Cyrodor.UI.App;
using Cyrodor.UI.Utils;
using Java.Lang;

namespace Wellelor.Android.MediaSessionCyrodor
{
  public class MediaSessionManager : IMediaSessionManager
  {
    readonly IPrerollAdsManager              prerollAdsManager;
    readonly InstanceHolder         instanceHolder = new InstanceHolder();
    readonly AndroidApplicationContext applicationContext;
    readonly ILineupManager         lineupManager;
    readonly IMediaSessionUpdater   mediaSessionUpdater;
    readonly IRemotePlayerManager   remotePlayerManager;
    readonly IAudioSessionAndroid   sessionAndroid;

    public MediaSessionManager(IAudioSessionAndroid sessionAndroid, AndroidApplicationContext applicationContext,
                               ILineupManager lineupManager, IRemotePlayerManager remotePlayerManager,
                               IMediaSessionUpdater mediaSessionUpdater, IPrerollAdsManager prerollAdsManager)
    {
      this.applicationContext = instanceHolder.Hold(applicationContext);
      this.sessionAndroid    = instanceHolder.Hold(sessionAndroid);
      this.remotePlayerManager  = instanceHolder.Hold(remotePlayerManager);
      this.lineupManager        = instanceHolder.Hold(lineupManager);
      this.mediaSessionUpdater  = instanceHolder.Hold(mediaSessionUpdater);
      this.prerollAdsManager = instanceHolder.Hold(prerollAdsManager);
    }

    public void Dispose()
    {
      sessionAndroid?.ActivateSession(false);
      instanceHolder.Dispose();
    }

    public MediaSession GetMediaSession()
    {
      Init();
      return sessionAndroid.MediaSession;
    }

    public void Init()
    {
      // The holder is private, so locking on it serializes only this manager's own
      // check-then-create.
      lock (instanceHolder)
      {
        var mediaSession = sessionAndroid.MediaSession;
        if (mediaSession is null)
        {
          mediaSession = CreateAndroidMediaSession();
          sessionAndroid.MediaSession = mediaSession;
        }
      }
    }
    
    MediaSession CreateAndroidMediaSession()
    {
        // Media button events are routed explicitly to the MusicBroadcastReceiver component.
        var componentName = new ComponentName(applicationContext, Class.FromType(typeof(MusicBroadcastReceiver)));
        var mediaButtonIntent = new Intent(Intent.ActionMediaButton);
        mediaButtonIntent.SetComponent(componentName);

        // The session tag is the application's package name.
        var mediaSession = instanceHolder.Hold(new MediaSession(applicationContext, applicationContext.Application.PackageName));
        // The flags ask for media button and transport control commands to be delivered to the
        // callback.
        mediaSession.SetFlags(MediaSessionFlags.HandlesMediaButtons | MediaSessionFlags.HandlesTransportControls);
        var mediaSessionCallback = instanceHolder.Hold(new MediaSessionCallback(lineupManager, remotePlayerManager,
                                                     mediaSessionUpdater, prerollAdsManager));
        // From API 31 the receiver component is registered directly. Older versions wrap the
        // explicit intent in an immutable broadcast PendingIntent with request code 0.
        if ((int)Build.VERSION.SdkInt >= 31)
        {
          mediaSession.SetMediaButtonBroadcastReceiver(componentName);
        }
        else
        {
          var pendingIntent = instanceHolder.Hold(PendingIntent.GetBroadcast(applicationContext, 0, mediaButtonIntent,
                                                  PendingIntentFlags.Immutable));
          mediaSession.SetMediaButtonReceiver(pendingIntent);
        }
        // The callback is attached last, after button routing is in place, so commands can only
        // arrive on a fully configured session.
        mediaSession.SetCallback(mediaSessionCallback);

      return mediaSession;
      }
  }
}
