/*
 * These tests deliver system callbacks to the started application and check how it reacts.
 * Configuration changes cover car mode, night mode, font scale and language, and trim memory
 * levels cover clearing the image cache. Analytics are checked by counting the calls that
 * SegmentProxy recorded, filtered by method and name. Restarts are counted as started intents for
 * MainActivity that carry ClearTask. The app is shared by every test in the process, so each test
 * reads its counts first and checks the difference.
 */
using System;
using System.Linq;
using System.Threading;
using Android.Content;
using Android.Content.Res;
using Com.Cyrodor.Musicnativebindingandroidlib;
using Communication.Segment;
using FFImageLoading;
using Wellelor.Android;
using Xunit;

namespace Wellelor.Tests.App
{
    /// <summary>What the system tells the started application, and the analytics it forwards.</summary>
    public class ApplicationCallbackTests
    {
        /// <summary>
        /// The defaults give a normal, non-night, unscaled US English configuration, and Config()
        /// with no arguments returns to that baseline.
        /// </summary>
        private static Configuration Config(UiMode mode = UiMode.TypeNormal | UiMode.NightNo, float fontScale = 1f, string language = "en") =>
            new Configuration { UiMode = mode, FontScale = fontScale, Locale = new Java.Util.Locale(language, "US") };

        /// <summary>
        /// The configuration is delivered on the main thread, as the system would deliver it.
        /// </summary>
        private static void Change(Configuration config) => AppHost.Host.OnMain(() => AppHost.Application.OnConfigurationChanged(config));

        private static int Calls(string method, string name) => SegmentProxy.Calls.Count(call => call.Method == method && call.Name == name);

        private static int Restarts => AppHost.Application.StartedActivities.Count(intent =>
            intent.Component?.ClassName == typeof(MainActivity).FullName && intent.Flags.HasFlag(ActivityFlags.ClearTask));

        [Fact]
        public void CarModeLogsTheCarSessionAfterTheSessionIsUpAndItsEndOnReturnThroughTheSegmentBinding()
        {
            _ = AppHost.Container;
            // Initialize with the write key happens exactly once, because the app starts only once
            // per process.
            Assert.Equal(1, Calls("initialize", SegmentProxy.WriteKey));
            var (started, ended, restarts) = (Calls("track", "Car Session Started"), Calls("track", "Car Session Ended"), Restarts);

            Change(Config(UiMode.TypeCar | UiMode.NightNo));
            // The car session start is logged only after the session is up, which happens
            // asynchronously, so the test waits up to 10 seconds for it.
            Assert.True(SpinWait.SpinUntil(() => Calls("track", "Car Session Started") == started + 1, 10000));
            // The session the car mode brought up identified its user.
            Assert.Contains(SegmentProxy.Calls, call => call.Method == "identify" && call.Name != null);
            // Switching night mode while staying in car mode logs nothing new. Returning to the
            // baseline logs one end, and none of these changes restarts the app.
            Change(Config(UiMode.TypeCar | UiMode.NightYes));
            Change(Config());
            Assert.Equal(ended + 1, Calls("track", "Car Session Ended"));
            Assert.Equal(started + 1, Calls("track", "Car Session Started"));
            Assert.Equal(restarts, Restarts);

            AppHost.Get<ISegmentLogger>().Screen(new SegmentScreen("Home"));
            Assert.Equal(1, Calls("screen", "Home"));
        }

        [Fact]
        public void AChangedFontScaleOrLanguageRestartsTheAppOnTheLauncherScreen()
        {
            _ = AppHost.Container;
            var restarts = Restarts;
            // Starting from the baseline, each change restarts the app except a repeat of the same
            // scale. The counts go to restarts+1, stay at +1, then +2 for French and +3 for the
            // return.
            Change(Config(fontScale: 1.3f));
            Assert.Equal(restarts + 1, Restarts);
            Change(Config(fontScale: 1.3f));
            Assert.Equal(restarts + 1, Restarts);
            Change(Config(fontScale: 1.3f, language: "fr"));
            Assert.Equal(restarts + 2, Restarts);
            Change(Config());
            Assert.Equal(restarts + 3, Restarts);
        }

        [Fact]
        public void TrimMemoryClearsTheImageCacheWhenCriticalInTheForegroundOrCompleteInTheBackground()
        {
            _ = AppHost.Container;
            var url = AppHost.Server.BaseUrl + "media/img/trim.png";
            void Load() => new Cyrodor.UI.Utils.BitmapLoader().LoadURL(url).Wait(10000);
            bool Cached() => ImageService.Instance.CachedUrls.Contains(url);
            // Each pair is a trim level and whether it clears the cache. Only RunningCritical and
            // Complete clear it.
            foreach (var (level, clears) in new[] { (TrimMemory.RunningLow, false), (TrimMemory.RunningCritical, true), (TrimMemory.UiHidden, false), (TrimMemory.Moderate, false), (TrimMemory.Complete, true) })
            {
                // The image is reloaded on every pass, so it is in the cache before each level is
                // applied.
                Load();
                Assert.True(Cached());
                AppHost.Host.OnMain(() => AppHost.Application.OnTrimMemory(level));
                // The check passes when the cached state is the opposite of the expected clear,
                // and the level name is the failure message.
                Assert.True(clears != Cached(), level.ToString());
            }
        }
    }
}
