using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Com.Cyrodor.Musicnativebindingandroidlib;
using Com.Salesforce.Marketingcloud.Messages.Iam;
using Com.Salesforce.Marketingcloud.Notifications;
using Com.Salesforce.Marketingcloud.Sfmcsdk;
using Communication.Segment;
using Cyrodor.UI.App;
using Cyrodor.UI.Injection;
using Wellelor.Android;
using Wellelor.Android.MarketingCloud;
using Wellelor.Core.Data.Model;
using Wellelor.Core.Service;
using Wellelor.Tests.Communication;
using Xunit;

namespace Wellelor.Tests.App.Jobs
{
    public class MarketingCloudJobTests
    {
        /// <summary>
        /// Started as OnCreate starts it, with the app's Segment chain (SegmentLogger over
        /// SegmentLoggerAndroid) and the account of a signed-in user from the server replacement.
        /// </summary>
        [Fact]
        public async Task ContactKeyInAppEventsAndPushTap()
        {
            await using var host = await CommunicationHost.StartAsync();
            var context = new AndroidApplicationContext(Libs.LibsHost.Application);
            host.Container.Register<AndroidApplicationContext>(() => context);
            host.Container.Register<ISegmentLoggerImp, SegmentLoggerAndroid>(Scope.ApplicationSingleton);
            host.Container.Register<IMarketingCloudUtils, MarketingCloudUtilsAndroid>(Scope.ApplicationSingleton);
            await host.LogOnDemoAsync();
            MarketingCloudManagerAndroid.Initialize(Libs.LibsHost.Application, host.Get<ISegmentLogger>(), host.Get<Account>());
            var utils = host.Get<IMarketingCloudUtils>();
            SFMCSdk sdk = null;
            SFMCSdk.RequestSdk(new SdkListener(s => sdk = s));
            Assert.True(SpinWait.SpinUntil(() => sdk != null, 5000));

            Assert.True(await utils.SetContactKey("demo@example.com"));
            Assert.Equal("demo@example.com", sdk.Identity.ProfileId);
            Assert.True(SpinWait.SpinUntil(() => utils.GetMarketingCloudDeviceId() == sdk.PushModule.RegistrationManager.DeviceId, 5000));

            // Offered while disabled, the message waits and is shown once messaging is enabled.
            var message = new InAppMessage("iam-1", "activity-7", "New mixes", "Try them", new InAppMessage.Button("https://example.com/mixes"));
            sdk.PushModule.InAppMessageManager.Receive(message);
            Assert.Null(sdk.PushModule.InAppMessageManager.Displayed);
            utils.EnableInAppMessaging(true);
            Assert.True(SpinWait.SpinUntil(() => sdk.PushModule.InAppMessageManager.Displayed == message, 5000));
            Assert.True(SpinWait.SpinUntil(() => SegmentProxy.Calls.Any(call => call.Method == "track" && call.Name == "In App Message Displayed"), 5000));

            var options = sdk.PushModule.Config.NotificationCustomizationOptions;
            options.LaunchIntentProvider.GetNotificationPendingIntent(Libs.LibsHost.Application, new NotificationMessage("wellelor://page/jazz"))
                .Send(Libs.LibsHost.Application, 0, null);
            var opened = Libs.LibsHost.Application.StartedActivities.Last();
            Assert.Equal(typeof(MainActivity).FullName, opened.Component.ClassName);
            Assert.Equal("wellelor://page/jazz", opened.GetStringExtra("MarketingCloudOpenDirectKey"));
        }

        private sealed class SdkListener : Java.Lang.Object, ISFMCSdkReadyListener
        {
            private readonly System.Action<SFMCSdk> ready;
            public SdkListener(System.Action<SFMCSdk> ready) { this.ready = ready; }
            public void Ready(SFMCSdk sdk) => ready(sdk);
        }
    }
}
