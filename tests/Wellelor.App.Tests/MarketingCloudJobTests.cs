/*
 * Drives the Marketing Cloud SDK through the app's IMarketingCloudUtils after a user has signed
 * in. The SDK is requested with SdkListener and captured once ready. The test then checks, step by
 * step, that the contact key and the device id match the SDK. Next it checks that an in-app
 * message received while messaging is disabled is shown and tracked once messaging is enabled.
 * Last, tapping a push notification must start MainActivity with the deep link. Each step relies
 * on the one before it, so the order matters.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Com.Cyrodor.Musicnativebindingandroidlib;
using Com.Salesforce.Marketingcloud.Messages.Iam;
using Com.Salesforce.Marketingcloud.Notifications;
using Com.Salesforce.Marketingcloud.Sfmcsdk;
using Cyrodor.UI.Utils;
using Wellelor.Android;
using Wellelor.Android.MarketingCloud;
using Wellelor.Core.Service;
using Xunit;

namespace Wellelor.Tests.App
{
    public class MarketingCloudJobTests
    {
        /// <summary>
        /// As OnCreate started it, with the app's Segment chain (SegmentLogger over SegmentLoggerAndroid)
        /// and the account of a user signed in on the server replacement.
        /// </summary>
        [Fact]
        public async Task ContactKeyInAppEventsAndPushTap()
        {
            // Result() is awaited so the sign-in has finished before the SDK is requested, giving
            // it a logged-on account.
            await AppHost.Get<Communication.Wellelor.ILogin>().LogOnUser("demo@example.com", "demo-password").Result();
            var utils = AppHost.Get<IMarketingCloudUtils>();
            SFMCSdk sdk = null;
            SFMCSdk.RequestSdk(new SdkListener(s => sdk = s));
            // The ready callback can arrive on another thread, so the captured variable is polled
            // for up to 5000 ms instead of being read at once.
            Assert.True(SpinWait.SpinUntil(() => sdk != null, 5000));

            Assert.True(await utils.SetContactKey("demo@example.com"));
            Assert.Equal("demo@example.com", sdk.Identity.ProfileId);
            // The app's stored device id becomes available only after registration completes,
            // hence the polling comparison rather than a single read.
            Assert.True(SpinWait.SpinUntil(() => utils.GetMarketingCloudDeviceId() == sdk.PushModule.RegistrationManager.DeviceId, 5000));

            // Offered while disabled, the message waits and is shown once messaging is enabled.
            var message = new InAppMessage("iam-1", "activity-7", "New mixes", "Try them", new InAppMessage.Button("https://example.com/mixes"));
            sdk.PushModule.InAppMessageManager.Receive(message);
            Assert.Null(sdk.PushModule.InAppMessageManager.Displayed);
            utils.EnableInAppMessaging(true);
            Assert.True(SpinWait.SpinUntil(() => sdk.PushModule.InAppMessageManager.Displayed == message, 5000));
            // Displaying the message must also produce a Segment track call named In App Message
            // Displayed, which SegmentProxy.Calls records.
            Assert.True(SpinWait.SpinUntil(() => SegmentProxy.Calls.Any(call => call.Method == "track" && call.Name == "In App Message Displayed"), 5000));

            var options = sdk.PushModule.Config.NotificationCustomizationOptions;
            options.LaunchIntentProvider.GetNotificationPendingIntent(AppHost.Application, new NotificationMessage("wellelor://page/jazz"))
                .Send(AppHost.Application, 0, null);
            // Sending the pending intent records a started activity, and the last one recorded is
            // the activity the tap opened.
            var opened = AppHost.Application.StartedActivities.Last();
            Assert.Equal(typeof(MainActivity).FullName, opened.Component.ClassName);
            Assert.Equal("wellelor://page/jazz", opened.GetStringExtra("MarketingCloudOpenDirectKey"));
        }

        /// <summary>
        /// Adapts the SDK's Java ready callback to a C# delegate; deriving from Java.Lang.Object
        /// lets the binding hand it to the Java side.
        /// </summary>
        private sealed class SdkListener : Java.Lang.Object, ISFMCSdkReadyListener
        {
            private readonly System.Action<SFMCSdk> ready;
            public SdkListener(System.Action<SFMCSdk> ready) { this.ready = ready; }
            public void Ready(SFMCSdk sdk) => ready(sdk);
        }
    }
}
