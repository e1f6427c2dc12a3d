/*
 * These tests cover the ad services resolved from the started app's container. A banner loads into
 * its element and reports whether it loaded, and an interstitial reports being displayed and then
 * closed. The IMA video adapter plays ad media through a VideoView and reports progress, volume
 * and the end of the ad. A preroll from the IMA manager takes over the media session's transport
 * controls until it completes. Each test reaches the app through AppHost, so the server
 * replacement and the app are started only on first use.
 */
using System.Collections.Generic;
using Android.Gms.Ads.AdManager;
using Android.Gms.Ads.Interstitial;
using Android.Media;
using Android.Widget;
using Com.Google.Ads.Interactivemedia.V3.Api.Player;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Widget;
using Wellelor.Core.Ads;
using Wellelor.Core.Page.Component;
using Xunit;

namespace Wellelor.Tests.App
{
    public class AdsJobTests
    {
        [Fact]
        public void BannerLoadsWithItsTargetingAndFailsWithoutAnAdUnit()
        {
            var container = AppHost.Container;
            var events = new List<BannerAdEvent>();
            // The same banner setup runs twice, once with a real ad unit and once with an empty
            // one, and both passes add to the same events list.
            foreach (var adUnit in new[] { "/1234/music_banner", "" })
            {
                var banner = container.GetService<IBannerAdPropertyImp>();
                banner.Element = new ConstraintContainer();
                banner.BannerSize = new Size(320, 50);
                banner.OnBannerAdEvent += events.Add;
                banner.Initialize(adUnit);
                banner.LoadAd(new Dictionary<string, string> { ["genre"] = "jazz" });
                banner.ShowAd();
                // The ad view is the first child of the element's native view group. It has the
                // requested width and is visible in both passes, including the one whose load
                // failed.
                var adView = (AdManagerAdView)((global::Android.Views.ViewGroup)banner.Element.NativeElement).GetChildAt(0);
                Assert.Equal(320, adView.AdSizes[0].Width);
                Assert.Equal(global::Android.Views.ViewStates.Visible, adView.Visibility);
            }
            // Each pass raises exactly one event, in pass order: the real ad unit loads and the
            // empty one fails.
            Assert.Equal(new[] { BannerAdEvent.Loaded, BannerAdEvent.FailedToLoad }, events);
        }

        [Fact]
        public void InterstitialLoadsShowsAndReportsClosed()
        {
            var interstitial = AppHost.Container.GetService<IInterstitialAdsNative>();
            var events = new List<InterstitialAdEvent>();
            interstitial.OnInterstitialAdEvent += events.Add;
            // Unlike the banner, the interstitial takes its targeting at Initialize rather than at
            // LoadAd.
            interstitial.Initialize("/1234/music_interstitial", new Dictionary<string, string> { ["genre"] = "jazz" });
            interstitial.LoadAd();
            interstitial.ShowAd();
            // Dismissing the interstitial that is on screen is what raises Closed.
            InterstitialAd.Showing.Dismiss();
            Assert.Equal(new[] { InterstitialAdEvent.Displayed, InterstitialAdEvent.Closed }, events);
            // Showing again after dismissal raises no event without another LoadAd, so the count
            // stays at 2.
            interstitial.ShowAd();
            Assert.Equal(2, events.Count);
        }

        [Fact]
        public void ImaAdapterPlaysTheAdMediaAndReportsProgressAndVolume()
        {
            _ = AppHost.Container;
            var context = AppHost.Application;
            var audio = (AudioManager)context.GetSystemService(global::Android.Content.Context.AudioService);
            // With the music stream set to 12, the adapter's Volume reads 80.
            audio.SetStreamVolume(Stream.Music, 12, 0);
            var video = new VideoView(context);
            var state = ImaManagerState.Playing;
            // The adapter reads the manager state through this closure, so the test controls that
            // state through the local variable.
            var adapter = new VideoAdPlayerAdapter(context, video, () => state);
            var callback = new Callback();
            adapter.AddCallback(callback);
            var ad = new AdMediaInfo("http://127.0.0.1/ads/preroll.mp4");
            adapter.LoadAd(ad, null);
            adapter.PlayAd(ad);
            Assert.Equal("http://127.0.0.1/ads/preroll.mp4", video.VideoUri.ToString());
            Assert.Equal(new[] { "play" }, callback.Events);
            Assert.Equal(80, adapter.Volume);
            // The pause gives the adapter time to report progress at least once while the video
            // plays.
            System.Threading.Thread.Sleep(600);
            Assert.Contains("progress", callback.Events);
            Assert.True(callback.LastProgress.CurrentTimeMs > 0);
            Assert.Equal(VideoView.DefaultDurationMs, callback.LastProgress.DurationMs);
            video.Complete();
            // Completing the video and then stopping the ad ends the event list with OnEnded
            // followed by OnContentComplete.
            adapter.StopAd(ad);
            Assert.Equal(new[] { "ended", "complete" }, callback.Events.GetRange(callback.Events.Count - 2, 2));
        }

        [Fact]
        public void APrerollAdTakesTheLockScreenControlsUntilItEnds()
        {
            var ima = AppHost.Get<IImaManager>();
            var video = new VideoView(AppHost.Application);
            AppHost.Host.Connect();
            var controls = AppHost.Host.Controller.GetTransportControls();
            // Each press runs on the app's main thread, which is where transport control commands
            // reach the session.
            void Press(System.Action button) => AppHost.Host.OnMain(button);

            Press(() => ima.RequestAds(AppHost.Server.BaseUrl + "media/songs/preroll.wav", video));
            Assert.Equal(ImaManagerState.Playing, ima.State);
            Press(controls.Pause);
            Assert.Equal(ImaManagerState.Paused, ima.State);
            // SkipToNext while the ad is paused does not move past it: the next Play resumes the
            // same ad, and the video is playing again.
            Press(controls.SkipToNext);
            Press(controls.Play);
            Assert.Equal(ImaManagerState.Playing, ima.State);
            Assert.True(video.IsPlaying);
            video.Complete();
            Assert.Equal(ImaManagerState.Completed, ima.State);
            // Once the ad has completed, the transport controls no longer change its state.
            Press(controls.Pause);
            Assert.Equal(ImaManagerState.Completed, ima.State);
        }

        /// <summary>
        /// Each callback that records an event takes a lock on Events. The list can be appended to
        /// from the adapter's callbacks while the test is running.
        /// </summary>
        private sealed class Callback : Java.Lang.Object, IVideoAdPlayerVideoAdPlayerCallback
        {
            public List<string> Events { get; } = new List<string>();
            public VideoProgressUpdate LastProgress { get; private set; }
            public void OnAdProgress(AdMediaInfo info, VideoProgressUpdate progress) { lock (Events) { Events.Add("progress"); LastProgress = progress; } }
            public void OnBuffering(AdMediaInfo info) { }
            public void OnContentComplete() { lock (Events) Events.Add("complete"); }
            public void OnEnded(AdMediaInfo info) { lock (Events) Events.Add("ended"); }
            public void OnError(AdMediaInfo info) { lock (Events) Events.Add("error"); }
            public void OnLoaded(AdMediaInfo info) { }
            public void OnPause(AdMediaInfo info) { lock (Events) Events.Add("pause"); }
            public void OnPlay(AdMediaInfo info) { lock (Events) Events.Add("play"); }
            public void OnResume(AdMediaInfo info) { lock (Events) Events.Add("resume"); }
            public void OnVolumeChanged(AdMediaInfo info, int volume) { }
        }
    }
}
