/*
 * Turns Android media session commands into remote player calls. Pause, play, skip and stop are
 * first offered to the preroll ads manager and reach the player only when that call returns false.
 * Custom actions cover like, unlike and smart tune, while search and media id requests start
 * playback. The dependencies are each passed through an InstanceHolder's Hold, and the values it
 * returns are kept.
 */
using System;
using Android.Content;
using Android.Media.Session;
using Android.OS;
using Wellelor.Core.Ads;
using Wellelor.Core.PlayerHelper;
using Wellelor.Core.Service;
using Cyrodor.UI.Utils;
using Communication.Wellelor;
using Communication.Segment.SegmentLogs;

namespace Wellelor.Android.MediaSessionCyrodor
{
  public class MediaSessionCallback : MediaSession.Callback
  {
    readonly IPrerollAdsManager      prerollAdsManager;
    readonly InstanceHolder         instanceHolder = new InstanceHolder();
    readonly ILineupManager         lineupManager;
    readonly IMediaSessionUpdater   mediaSessionUpdater;
    readonly IRemotePlayerManager   remotePlayerManager;

    public MediaSessionCallback(ILineupManager lineupManager, IRemotePlayerManager remotePlayerManager,
                                IMediaSessionUpdater mediaSessionUpdater, IPrerollAdsManager prerollAdsManager)
    {
      this.remotePlayerManager = instanceHolder.Hold(remotePlayerManager);
      this.lineupManager       = instanceHolder.Hold(lineupManager);
      this.mediaSessionUpdater = instanceHolder.Hold(mediaSessionUpdater);
      this.prerollAdsManager = instanceHolder.Hold(prerollAdsManager);
    }

    public override void OnCustomAction(string action, Bundle extras)
    {
      base.OnCustomAction(action, extras);

      // Action names must match exactly, and unknown actions are ignored. Unlike is recorded as
      // Banned. Smart tune runs only when the lineup's tuned state is Dirty.
      if(action == "CUSTOM_ACTION_LIKE") 
        remotePlayerManager.CurrentTrackSetLikeStatus(LikeStatus.Liked);
      else if(action == "CUSTOM_ACTION_UNLIKE") 
        remotePlayerManager.CurrentTrackSetLikeStatus(LikeStatus.Banned);
      else if(action == "CUSTOM_ACTION_SMART_TUNE")
        if (lineupManager.TunedState == TunedState.Dirty)
          remotePlayerManager.SmartTune();
    }

    /// <summary>
    /// The base implementation turns media button key events into the transport callbacks below.
    /// </summary>
    public override bool OnMediaButtonEvent(Intent mediaButtonEvent)
    {
      return base.OnMediaButtonEvent(mediaButtonEvent);
    }

    public override void OnPause()
    {
      base.OnPause();
      if (prerollAdsManager.HandleRemotePause())
        return;
      remotePlayerManager.Stop();
    }

    public override void OnPlay()
    {
      base.OnPlay();
      if (prerollAdsManager.HandleRemotePlay())
        return;
      remotePlayerManager.Play();
    }

    /// <summary>
    /// Any failure to start the channel is swallowed, so this async void handler never rethrows on
    /// the calling thread.
    /// </summary>
    public override async void OnPlayFromMediaId(string mediaId, Bundle extras)
    {
      base.OnPlayFromMediaId(mediaId, extras);
      try
      {
        await remotePlayerManager.PlayChannelAsync(mediaId);
      }
      catch (global::System.Exception)
      {
      }
    }

    public override void OnPlayFromSearch(string query, Bundle extras)
    {
      base.OnPlayFromSearch(query, extras);
      // A null or empty query resumes playback instead of searching.
      if(string.IsNullOrEmpty(query))
        remotePlayerManager.Play();
      else
        remotePlayerManager.Search(query);
    }

    public override void OnSkipToNext()
    {
      base.OnSkipToNext();
      if (prerollAdsManager.HandleRemoteSkip())
        return;
      remotePlayerManager.Skip(SkipReason.ButtonSkip);
    }

    public override void OnStop()
    {
      base.OnStop();
      // Stop is offered to the ads manager the same way as pause. When it is handled there, the
      // player keeps running and the notification stays.
      if (prerollAdsManager.HandleRemotePause())
        return;
      remotePlayerManager.Stop();
      mediaSessionUpdater.DismissNotification();
    }
  }
}
