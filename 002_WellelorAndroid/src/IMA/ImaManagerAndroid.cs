/*
 * Plays one ad's media in an Android VideoView through VideoAdPlayerAdapter and keeps a single
 * State for others to read. RequestAds builds a new adapter, registers itself for the adapter's
 * callbacks and starts loading and playing. The callbacks move State between Loading, Playing,
 * Paused, Completed and Error. Pause and Resume forward to the current adapter, and do nothing
 * before the first RequestAds.
 */
using System;
using Com.Google.Ads.Interactivemedia.V3.Api.Player;
using Cyrodor.UI.App;
using Wellelor.Core.Ads;

namespace Cyrodor.IMA.Android.Ads
{
    /// <summary>
    /// Plays the pre-roll video ad of an ad tag in a video view through VideoAdPlayerAdapter, and
    /// keeps the state the remote controls and the adapter read: loading, playing, paused, then
    /// completed (or error).
    /// </summary>
    public class ImaManagerAndroid : Java.Lang.Object, IImaManager, IVideoAdPlayerVideoAdPlayerCallback
    {
        private readonly AndroidApplicationContext context;
        private VideoAdPlayerAdapter adapter;
        private AdMediaInfo adMediaInfo;

        public ImaManagerAndroid(AndroidApplicationContext context)
        {
            this.context = context;
        }

        public ImaManagerState State { get; private set; } = ImaManagerState.Idle;

        public event Action<ImaManagerState> StateChanged;

        /// <summary>
        /// The old adapter's callback is removed first, so its late events no longer change State.
        /// The videoView argument has to be an Android VideoView, or the cast throws
        /// InvalidCastException.
        /// </summary>
        public void RequestAds(string adTagUrl, object videoView)
        {
            adapter?.RemoveCallback(this);
            // The adapter reads State through this lambda, so it always sees the current value
            // rather than a copy.
            adapter = new VideoAdPlayerAdapter(context, (global::Android.Widget.VideoView)videoView, () => State);
            adapter.AddCallback(this);
            adMediaInfo = new AdMediaInfo(adTagUrl);
            // State is set to Loading before LoadAd and PlayAd, so callbacks raised during those
            // calls move it on from Loading.
            SetState(ImaManagerState.Loading);
            adapter.LoadAd(adMediaInfo, null);
            adapter.PlayAd(adMediaInfo);
        }

        public void Pause()
        {
            adapter?.PauseAd(adMediaInfo);
        }

        public void Resume()
        {
            adapter?.PlayAd(adMediaInfo);
        }

        public void OnAdProgress(AdMediaInfo p0, VideoProgressUpdate p1) { }

        public void OnBuffering(AdMediaInfo p0) => SetState(ImaManagerState.Loading);

        public void OnContentComplete() => SetState(ImaManagerState.Completed);

        public void OnEnded(AdMediaInfo p0) => SetState(ImaManagerState.Completed);

        public void OnError(AdMediaInfo p0) => SetState(ImaManagerState.Error);

        public void OnLoaded(AdMediaInfo p0) { }

        public void OnPause(AdMediaInfo p0) => SetState(ImaManagerState.Paused);

        public void OnPlay(AdMediaInfo p0) => SetState(ImaManagerState.Playing);

        public void OnResume(AdMediaInfo p0) => SetState(ImaManagerState.Playing);

        public void OnVolumeChanged(AdMediaInfo p0, int p1) { }

        /// <summary>
        /// StateChanged is raised only on a change. OnPlay followed by OnResume both map to
        /// Playing, so the second raises nothing.
        /// </summary>
        private void SetState(ImaManagerState state)
        {
            if (State == state)
            {
                return;
            }

            State = state;
            StateChanged?.Invoke(state);
        }
    }
}
