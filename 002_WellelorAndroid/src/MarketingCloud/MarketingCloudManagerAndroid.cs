using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Runtime;
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Java.Lang;
using Kotlin.Jvm.Functions;
using Com.Salesforce.Marketingcloud;
using Com.Salesforce.Marketingcloud.Messages.Iam;
using Com.Salesforce.Marketingcloud.Notifications;
using Com.Salesforce.Marketingcloud.Sfmcsdk;
using Com.Salesforce.Marketingcloud.Sfmcsdk.Modules;
using Com.Salesforce.Marketingcloud.Sfmcsdk.Modules.Push;
using static Com.Salesforce.Marketingcloud.Notifications.NotificationManager;
using Object = Java.Lang.Object;
using Exception = System.Exception;
using Cyrodor.UI.Logging;
using Wellelor.Core.Data.Model;

namespace Wellelor.Android.MarketingCloud;

/// <summary>
/// A class describing the Marketingcloud manager on Android
/// </summary>
public static class MarketingCloudManagerAndroid
{
    /// <summary>
    /// The segment logger
    /// </summary>
    private static ISegmentLogger _segmentLogger;

    /// <summary>
    /// The android context
    /// </summary>
    private static Context _context;

    /// <summary>
    /// The inapp message listener
    /// </summary>
    private static InAppMessageListener _inAppMessageListener;

    /// <summary>
    /// A flag to check if the inapp messages are enabled
    /// </summary>
    private static bool _isInAppMessagingEnabled;

    /// <summary>
    /// The saved inapp message id
    /// </summary>
    private static string _savedInAppMessageId;

    /// <summary>
    /// The saved activity instance id
    /// </summary>
    private static string _savedActivityInstanceId;

    /// <summary>
    /// The current account id
    /// </summary>
    private static IAccount _account;

    /// <summary>
    /// The contact key used for profile creation
    /// </summary>
    private static string _contactKey;

    /// <summary>
    /// The task completion source for the contact key registration
    /// </summary>
    private static TaskCompletionSource<bool> _contactKeyTcs;

    /// <summary>
    /// Gets the device id when sfmc sdk is set
    /// </summary>
    public static string DeviceId { get; private set; }

    /// <summary>
    /// A method to enable or disable the in app messaging capabilities
    /// </summary>
    /// <param name="enabled">Should enable the in app messaging</param>
    public static void EnableInAppMessaging(bool enabled)
    {
        // While this flag is true, queued messages may be shown. DidShowMessage turns it off
        // again, so each enable allows at most one displayed message.
        _isInAppMessagingEnabled = enabled;

        // ShouldShowMessage saves the id of a message offered while messaging was disabled.
        // Enabling replays that message once the SDK is ready. A null or whitespace id counts as
        // nothing saved.
        if (_isInAppMessagingEnabled && !string.IsNullOrWhiteSpace(_savedInAppMessageId))
        {
            SFMCSdk.RequestSdk(new SdkReadyListenerForShowMessage());
        }
    }

    /// <summary>
    /// A method to initialize the marketingcloud manager on android
    /// </summary>
    /// <param name="ctx">The android context</param>
    /// <param name="logger">The segment logger</param>
    /// <param name="account">The account</param>
    public static void Initialize(Context ctx, ISegmentLogger logger, IAccount account)
    {
        // The logger and account must be set before Configure. The SDK listeners read them from
        // these static fields.
        _segmentLogger = logger;
        _account = account;

        // ModuleBuilderFunction reads _context when it builds the push config, so it must be
        // assigned before Configure runs.
        _context = ctx;
        SFMCSdk.Configure(_context, SFMCSdkModuleConfig.Build(new ModuleBuilderFunction()), new InitListenerFunction());
        // When the SDK is ready, this records the device id and registers the in-app message
        // listener.
        SFMCSdk.RequestSdk(new SdkReadyListenerForInit());
    }

    /// <summary>
    /// Sets a contact key on marketingcloud SDK to create profile if it did not exist.
    /// Stores the key, then sets it when the SDK is ready.
    /// </summary>
    /// <param name="key">The contact key value</param>
    /// <returns>True if the contact key was registered successfully</returns>
    public static Task<bool> SetContactKey(string key)
    {
        // Each call replaces the pending key and task. Only the task current when the SDK becomes
        // ready is completed. A task replaced by a later call is not completed here.
        _contactKey = key;
        var contactKeyTcs = _contactKeyTcs = new TaskCompletionSource<bool>();
        SFMCSdk.RequestSdk(new SdkReadyListenerForContactKey());
        return contactKeyTcs.Task;
    }

    /// <summary>
    /// A internal class describing the module builder function
    /// </summary>
    private class ModuleBuilderFunction : Object, IFunction1
    {
        /// <summary>
        /// Invoked when the module builder function is applied
        /// </summary>
        /// <param name="p0"></param>
        /// <returns></returns>
        public Object Invoke(Object p0)
        {
            // The builder is changed in place and returned. Any other argument yields null.
            if (p0 is SFMCSdkModuleConfig.Builder builder)
            {
                // Only analytics is enabled. Geofencing, PI analytics and proximity are off.
                builder.PushModuleConfig = MarketingCloudConfig.InvokeBuilder()
                    .SetApplicationId("YOUR_MC_APPLICATION_ID")
                    .SetAccessToken("YOUR_MC_ACCESS_TOKEN")
                    .SetSenderId("YOUR_FCM_SENDER_ID")
                    .SetMid("YOUR_MC_MID")
                    .SetMarketingCloudServerUrl(
                        "https://your-tenant-subdomain.device.marketingcloudapis.com/")
                    .SetAnalyticsEnabled(true)
                    .SetGeofencingEnabled(false)
                    .SetPiAnalyticsEnabled(false)
                    .SetProximityEnabled(false)
                    .SetNotificationCustomizationOptions(NotificationCustomizationOptions.Create(2131231402,
                        new NotificationLaunchIntentProvider(),
                        new NotificationChannelIdProvider()))
                    .SetUrlHandler(new UrlHandler())
                    .Build(_context);

                return builder;
            }

            return default;
        }
    }

    /// <summary>
    /// A internal class describing the initialize listener function
    /// </summary>
    private class InitListenerFunction : Object, IFunction1
    {
        /// <summary>
        /// Invoked when the initialization status function is successful
        /// </summary>
        /// <param name="p0"></param>
        /// <returns></returns>
        public Object Invoke(Object p0)
        {
            if (p0 is SFMCSdkInitializationStatus status)
            {
                if (status.Status == SFMCSdkInitializationStatus.Success)
                    Cyrodor.UI.Logging.Logs.Debug("Marketingcloud sdk was initialized with success!","wellelor_ui");
                else
                    Cyrodor.UI.Logging.Logs.Error("Something went wrong with the marketingcloud initialization which makes the SDK unusable","wellelor_ui");

                return status;
            }

            return default;
        }
    }

    /// <summary>
    /// A internal class describing the SDK ready listener for initialization
    /// </summary>
    private class SdkReadyListenerForInit : Object, ISFMCSdkReadyListener
    {
        /// <summary>
        /// Invoked when the sfmc sdk is ready to be used
        /// </summary>
        /// <param name="sdk"></param>
        public void Ready(SFMCSdk sdk)
            => sdk.Mp(new PushModuleReadyListenerForInit());
    }

    /// <summary>
    /// A internal class describing the SDK ready listener for showing the in app message
    /// </summary>
    private class SdkReadyListenerForShowMessage : Object, ISFMCSdkReadyListener
    {
        /// <summary>
        /// Invoked when the sfmc sdk is ready to be used
        /// </summary>
        /// <param name="sdk"></param>
        public void Ready(SFMCSdk sdk)
            => sdk.Mp(new PushModuleReadyListenerForShowMessage());
    }

    /// <summary>
    /// A internal class describing the SDK ready listener for setting a contact key
    /// </summary>
    private class SdkReadyListenerForContactKey : Object, ISFMCSdkReadyListener
    {
        /// <summary>
        /// Invoked when the sfmc sdk is ready to set the contact key
        /// </summary>
        /// <param name="sdk"></param>
        public void Ready(SFMCSdk sdk)
        {
            // The result is true as soon as SetProfileId returns. No outcome from the SDK is
            // checked.
            sdk.Identity.SetProfileId(_contactKey);
            _contactKeyTcs?.SetResult(true);
            // Several ready callbacks can be pending. Clearing the task makes the later ones skip
            // SetResult, which would throw on a task that is already completed.
            _contactKeyTcs = null;
        }
    }

    /// <summary>
    /// A internal class describing the push module ready listener for initialization
    /// </summary>
    private class PushModuleReadyListenerForInit : Object, IPushModuleReadyListener
    {
        /// <summary>
        /// Invoked when the push module is ready to be used
        /// </summary>
        /// <param name="module"></param>
        public void Ready(IModuleInterface module)
        {
            // The module arrives as IModuleInterface. Any module other than the push module is
            // ignored.
            if (module is PushModuleInterface pushModule)
                Ready(pushModule);
        }

        /// <summary>
        /// Invoked when the push module is ready to be used
        /// </summary>
        /// <param name="module"></param>
        public void Ready(PushModuleInterface module)
        {
            DeviceId = module.RegistrationManager.DeviceId;

            // Only one listener is ever registered, even when this ready callback runs again.
            if (_inAppMessageListener == null)
            {
                _inAppMessageListener = new InAppMessageListener();
                module.InAppMessageManager.SetInAppMessageListener(_inAppMessageListener);
            }
        }
    }

    /// <summary>
    /// A internal class describing the push module ready listener for show message
    /// </summary>
    private class PushModuleReadyListenerForShowMessage : Object, IPushModuleReadyListener
    {
        /// <summary>
        /// Invoked when the push module is ready to be used
        /// </summary>
        /// <param name="module"></param>
        public void Ready(IModuleInterface module)
        {
            if (module is PushModuleInterface pushModule)
                Ready(pushModule);
        }

        /// <summary>
        /// Invoked when the push module is ready to be used
        /// </summary>
        /// <param name="module"></param>
        public void Ready(PushModuleInterface module)
        {
            module.InAppMessageManager.ShowMessage(_savedInAppMessageId);
            // The id is cleared so the next enable does not show the same message again.
            _savedInAppMessageId = null;
        }
    }

    /// <summary>
    /// A internal class describing the inapp message listener
    /// </summary>
    private class InAppMessageListener : Object, IInAppMessageManagerEventListener
    {
        /// <summary>
        /// Invoked when the inapp message closes
        /// </summary>
        /// <param name="message"></param>
        public void DidCloseMessage(InAppMessage message)
        {
            // Once the message closes, HandleUrl stops attributing taps to it.
            _savedActivityInstanceId = null;
        }

        /// <summary>
        /// Invoked when the in app message was shown
        /// </summary>
        /// <param name="message"></param>
        public void DidShowMessage(InAppMessage message)
        {
            // The instance id is kept while the message is on screen so HandleUrl can attribute
            // button taps to it.
            _savedActivityInstanceId = message._activityInstanceId();

            var buttons = message.Buttons().ToList();
            var buttonActions = buttons.Select(button => button.Action()).ToList();

            _segmentLogger.Track(new LogInAppMessageDisplayed(
                message.Id(),
                _savedActivityInstanceId,
                message.InvokeType()?.Name(),
                message.Title()?.Text(),
                message.Body()?.Text(),
                message.InvokeMedia()?.Url(),
                buttonActions));

            // After one message is displayed, EnableInAppMessaging(true) must be called again
            // before the next queued message can show.
            _isInAppMessagingEnabled = false;
        }

        /// <summary>
        /// A method to check if the message should be shown
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool ShouldShowMessage(InAppMessage message)
        {
            // This reset stops a tap from being attributed to a previous message.
            _savedActivityInstanceId = null;
            
            if (!_isInAppMessagingEnabled)
            {
                // The saved id is overwritten each time, so only the most recent refused message
                // is kept.
                _savedInAppMessageId = message.Id();
            }

            // Even when enabled, a message shows only with a signed-in session (Suid not null). A
            // message refused for a missing session is not saved.
            if (_isInAppMessagingEnabled)
                return _account.SessionInfo?.Suid != null;

            return false;
        }
    }

    /// <summary>
    /// A internal class describing the url handler
    /// </summary>
    private class UrlHandler : Object, IUrlHandler
    {
        /// <summary>
        /// Invoked when the in app message/push notification url gets handled.
        /// Tracks the in app button press and opens the url in a view intent.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="url"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        public PendingIntent HandleUrl(Context context, string url, string p2)
        {
            // Taps are tracked only while an in-app message is shown. Push notification URLs pass
            // through untracked because the id is null then.
            if (!string.IsNullOrEmpty(_savedActivityInstanceId))
            {
                _segmentLogger.Track(new LogInAppMessageButtonPressed(url, _savedActivityInstanceId));
            }

            #region Original Implementation

            // open from deep link attached to notification
            var randomNumber = new Random().Next();
            var intent = new Intent(Intent.ActionView, global::Android.Net.Uri.Parse(url));
            // A random request code keeps each PendingIntent separate, so UpdateCurrent does not
            // overwrite an earlier one. Android 12+ requires the mutability flag.
            return PendingIntent.GetActivity(context, randomNumber, intent, PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Immutable);

            #endregion
        }
    }

    /// <summary>
    /// A internal class describing the notification launch intent provider
    /// </summary>
    private class NotificationLaunchIntentProvider : Object, INotificationLaunchIntentProvider
    {
        /// <summary>
        /// Get the notification pendingintent with url for the message
        /// </summary>
        /// <param name="context"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public PendingIntent GetNotificationPendingIntent(Context context, NotificationMessage message)
        {
            // All launch intents target the same activity and differ only in extras, which intent
            // matching ignores. Distinct request codes stop UpdateCurrent from overwriting an
            // earlier notification's url.
            var randomRequestCode = new Random().Next();

            var pageView = message.Url();

            var launchIntent = new Intent(context, typeof(MainActivity));
            // The launched activity receives the url under this extra key. A null url is put as
            // is.
            launchIntent.PutExtra("MarketingCloudOpenDirectKey", pageView);
            var pendingIntent = PendingIntent.GetActivity(context, randomRequestCode,
                launchIntent, PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Immutable);

            // Make sure the PendingIntent is configured as an "analytics redirect" to automatically
            // handle push tracking for any PendingIntents with URL's.
            return RedirectIntentForAnalytics(context, pendingIntent, message, true);
        }
    }

    /// <summary>
    /// A internal class describing the notification channel id provider
    /// </summary>
    private class NotificationChannelIdProvider : Object, INotificationChannelIdProvider
    {
        /// <summary>
        /// Gets the notification channel id for notifications from marketing cloud
        /// </summary>
        /// <param name="p0"></param>
        /// <param name="p1"></param>
        /// <returns></returns>
        public string GetNotificationChannelId(Context p0, NotificationMessage p1)
        {
            // Every marketing notification goes to this single channel, whatever its content.
            return "cyrodorMusic";
        }
    }
}
