/*
 * Connects the IMA SDK's video ad player interface to an Android VideoView. The SDK calls LoadAd,
 * PlayAd, PauseAd and StopAd. PlayAd sets the ad URI and registers prepared, error and completion
 * listeners, which forward events to every registered callback. While an ad plays, a timer polls
 * every 250 ms, keeping the last nonzero position and reporting progress. A PlayAd after PauseAd
 * therefore seeks back and reports a resume rather than a play. Volume is reported as a percentage
 * of the music stream's maximum.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Threading;
using Android.Content;
using Android.Media;
using Android.Runtime;
using Android.Widget;
using Com.Google.Ads.Interactivemedia.V3.Api;
using Com.Google.Ads.Interactivemedia.V3.Api.Player;
using Wellelor.Core.Ads;
using Cyrodor.UI.Logging;

#endregion

public class VideoAdPlayerAdapter : Java.Lang.Object, IVideoAdPlayer, IAdProgressProvider, Android.Runtime.IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable, IVolumeProvider
{
    private const long POLLING_TIME_MS = 250L;

    private readonly AudioManager audioManager;
    private readonly VideoView videoPlayer;
    /// <summary>
    /// Queried when the video is prepared, so playback is skipped once the IMA manager reports
    /// Completed.
    /// </summary>
    private readonly Func<ImaManagerState> getImaState;
    /// <summary>
    /// Duration in milliseconds, read when the video is prepared; it is 0 before that and feeds
    /// AdProgress.
    /// </summary>
    private int adDuration;
    private AdMediaInfo loadedAdMediaInfo;
    /// <summary>
    /// Last nonzero playback position in ms; a nonzero value makes the next prepare a resume, and
    /// LoadAd, error and completion reset it to 0.
    /// </summary>
    private int savedAdPosition;
    /// <summary>
    /// Non-null only while progress tracking runs.
    /// </summary>
    private Timer timer;

    /// <summary>
    /// No duplicate check: a callback added twice is notified twice, and RemoveCallback removes one
    /// occurrence per call.
    /// </summary>
    private readonly List<IVideoAdPlayerVideoAdPlayerCallback> videoAdPlayerCallbacks = new List<IVideoAdPlayerVideoAdPlayerCallback>();

    public VideoAdPlayerAdapter(Context context, VideoView videoPlayer, Func<ImaManagerState> getImaState)
    {
        this.videoPlayer = videoPlayer;
        this.getImaState = getImaState;
        this.audioManager = (AudioManager)context.GetSystemService(Context.AudioService);
    }
    
    public VideoProgressUpdate AdProgress => new VideoProgressUpdate(this.videoPlayer.CurrentPosition, this.adDuration);

    /// <summary>
    /// Integer percentage, e.g. stream volume 7 of maximum 15 gives 7 * 100 / 15 = 46.
    /// </summary>
    public int Volume => this.audioManager.GetStreamVolume(Stream.Music) * 100 / this.audioManager.GetStreamMaxVolume(Stream.Music);

    public void AddCallback(IVideoAdPlayerVideoAdPlayerCallback videoAdPlayerCallback)
    {
        videoAdPlayerCallbacks.Add(videoAdPlayerCallback);
    }

    public void LoadAd(AdMediaInfo adMediaInfo, IAdPodInfo adPodInfo)
    {
        Logs.Debug(() => "VideoAdPlayerAdapter LoadAd", "cyrodor_ads");
        this.loadedAdMediaInfo = adMediaInfo;
        // Resetting makes the next prepare a fresh play rather than a resume.
        this.savedAdPosition = 0;
    }

    public void PauseAd(AdMediaInfo adMediaInfo)
    {
        Logs.Debug(() => "VideoAdPlayerAdapter PauseAd at: " + this.savedAdPosition, "cyrodor_ads");
        this.videoPlayer.Pause();
        // Stopping the timer freezes savedAdPosition at the last polled value, which PlayAd later
        // seeks to.
        this.StopAdTracking();
    
        foreach (IVideoAdPlayerVideoAdPlayerCallback videoAdPlayerCallback in this.videoAdPlayerCallbacks)
        {
            videoAdPlayerCallback.OnPause(adMediaInfo);
        }
    }

    public void PlayAd(AdMediaInfo adMediaInfo)
    {
        Logs.Debug(() => "VideoAdPlayerAdapter PlayAd", "cyrodor_ads");
        // Every PlayAd, resume included, reloads the URI, so playback starts from 0 unless the
        // prepared handler seeks.
        this.videoPlayer.SetVideoURI(Android.Net.Uri.Parse(adMediaInfo.Url));

        this.videoPlayer.SetOnPreparedListener(new MediaPlayerOnPreparedListener(() =>
        {
            Logs.Debug(() => "VideoAdPlayerAdapter Prepared", "cyrodor_ads");

            // User may have completed ads after player is prepared,
            if (getImaState() == ImaManagerState.Completed) return;

            // Example: paused at 4200 ms gives savedAdPosition 4200, so SeekTo(4200) and OnResume
            // follow; after LoadAd it is 0, so OnPlay follows.
            bool isResume = this.savedAdPosition > 0;

            this.adDuration = this.videoPlayer.Duration;

            if (isResume)
            {
                Logs.Debug(() => "VideoAdPlayerAdapter Seeking to saved position: " + this.savedAdPosition, "cyrodor_ads");
                this.videoPlayer.SeekTo(this.savedAdPosition);
            }

            this.videoPlayer.Start();
            this.StartAdTracking();

            foreach (IVideoAdPlayerVideoAdPlayerCallback videoAdPlayerCallback in this.videoAdPlayerCallbacks)
            {
                if (isResume)
                {
                    videoAdPlayerCallback.OnResume(adMediaInfo);
                }
                else
                {
                    videoAdPlayerCallback.OnPlay(adMediaInfo);
                }
            }
        }));

        this.videoPlayer.SetOnErrorListener(new MediaPlayerOnErrorListener(() =>
        {
            Logs.Debug("VideoAdPlayerAdapter Error", "cyrodor_ads");
            
            // Clearing the position makes a later PlayAd report a fresh play; callbacks get the
            // media info stored by LoadAd.
            this.savedAdPosition = 0;

            foreach (var videoAdPlayerCallback in this.videoAdPlayerCallbacks)
            {
                videoAdPlayerCallback.OnError(this.loadedAdMediaInfo);
            }
        }));

        this.videoPlayer.SetOnCompletionListener(new MediaPlayerOnCompletionListener(() =>
        {
            Logs.Debug(">>> VideoAdPlayerAdapter Completion", "cyrodor_ads");
            
            this.savedAdPosition = 0;

            foreach (IVideoAdPlayerVideoAdPlayerCallback videoAdPlayerCallback in this.videoAdPlayerCallbacks)
            {
                videoAdPlayerCallback.OnEnded(this.loadedAdMediaInfo);
                // Each callback receives OnEnded, then OnContentComplete, before the next callback
                // is called.
                videoAdPlayerCallback.OnContentComplete();
            }
        }));

    }

    public void Release()
    {
    }

    public void RemoveCallback(IVideoAdPlayerVideoAdPlayerCallback videoAdPlayerCallback)
    {
        videoAdPlayerCallbacks.Remove(videoAdPlayerCallback);
    }

    public void StopAd(AdMediaInfo adMediaInfo)
    {
        // Stops playback and polling without notifying callbacks and without clearing
        // savedAdPosition.
        this.videoPlayer.StopPlayback();
        this.StopAdTracking();
    }

    private void StartAdTracking()
    {
        Logs.Debug(() => "VideoAdPlayerAdapter StartAdTracking", "cyrodor_ads");
        // The null check keeps a second PlayAd from starting a second timer.
        if (this.timer != null) return;
        // First tick after 250 ms, then every 250 ms on a thread-pool thread, not the UI thread.
        this.timer = new Timer(this.UpdateAdProgress, null, POLLING_TIME_MS, POLLING_TIME_MS);
    }

    private void StopAdTracking()
    {
        Logs.Debug(() => "VideoAdPlayerAdapter StopAdTracking", "cyrodor_ads");
        if (this.timer != null) 
        {
            this.timer.Dispose();
            this.timer = null;
        }
    }

    private void UpdateAdProgress(object state)
    {
        try
        {
            // There's a bug in the API where CurrentPosition will sometimes return 0 at end of
            // video. Save position so we can seek to it if needed.
            int currentPosition = this.videoPlayer.CurrentPosition;

            if (currentPosition > 0) 
            {
                this.savedAdPosition = currentPosition;
            }

            // Progress is reported with the current position and the duration read at prepare.
            foreach (IVideoAdPlayerVideoAdPlayerCallback adPlayerCallback in this.videoAdPlayerCallbacks)
            {
                adPlayerCallback.OnAdProgress(this.loadedAdMediaInfo, this.AdProgress);
            }
        }
        catch (Java.Lang.Exception ex)
        {
            Logs.Error(() => "VideoAdPlayerAdapter Could not get ad progress: " + ex, "cyrodor_ads");
        }
    }

    /// <summary>
    /// Each of these listener classes wraps a C# Action in a Java object so VideoView can invoke
    /// it.
    /// </summary>
    private class MediaPlayerOnCompletionListener : Java.Lang.Object, MediaPlayer.IOnCompletionListener
    {
        private readonly Action onCompletion;

        public MediaPlayerOnCompletionListener(Action onCompletion)
        {
            this.onCompletion = onCompletion;
        }

        public void OnCompletion(MediaPlayer mp)
        {
            this.onCompletion();
        }
    }

    private class MediaPlayerOnErrorListener : Java.Lang.Object, MediaPlayer.IOnErrorListener
    {
        private readonly Action onError;

        public MediaPlayerOnErrorListener(Action onError)
        {
            this.onError = onError;
        }

        public bool OnError(MediaPlayer mp, MediaError what, int extra)
        {
            this.onError();
            // Returning true marks the error as handled, which under the MediaPlayer contract
            // keeps the completion listener from also firing.
            return true;
        }
    }

    private class MediaPlayerOnPreparedListener : Java.Lang.Object, MediaPlayer.IOnPreparedListener
    {
        private readonly Action onPrepared;

        public MediaPlayerOnPreparedListener(Action onPrepared)
        {
            this.onPrepared = onPrepared;
        }

        public void OnPrepared(MediaPlayer mp)
        {
            this.onPrepared();
        }
    }
}
