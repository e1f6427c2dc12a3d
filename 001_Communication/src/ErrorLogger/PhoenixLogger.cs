/*
 * Collects error log entries, stamps each with the app config, current network status and session
 * info, and hands them to a CallQueuer whose callback serializes a batch to JSON and posts it to a
 * logging server. The constructor builds the target URL and the queue, then calls Init to set up
 * the HTTP client with a timeout and an apikey header. SendLog throws on any failed post, so the
 * retry policy wrapping it can see the failure. Serialization omits nulls and skips properties
 * whose JSON names appear in a fixed list. Dispose passes cleanup to the InstanceHolder that holds
 * the injected services, the queue and the client holder.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Communication.AppServer;
using Communication.Exceptions;
using Communication.Wellelor;
using Communication.Wellelor.Request.Parameters;
using Communication.ErrorLogger.ErrorLogs;
using MobileAPI.Additions;
using MobileAPI.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;
using Polly;
using Cyrodor.UI.Logging;
using Cyrodor.UI.Network;
using Cyrodor.UI.Threading;
using Cyrodor.UI.Utils;

namespace Communication.ErrorLogger
{
    public class PhoenixLogger : IPhoenixLogger, IDisposable
    {
        private readonly IConnectivityService connectivityService;
        private readonly IServerConfig serverConfig;
        public static readonly JsonSerializerSettings DEFAULT_JSON_SETTINGS;
        private readonly CallQueuer<ILogInfo> callQueuer;
        private readonly IHttpClientFactory httpClientFactory;
        /// <summary>
        /// Everything passed to Hold here is handed to instanceHolder.Dispose together when the
        /// logger is disposed.
        /// </summary>
        private readonly InstanceHolder instanceHolder = new InstanceHolder ();
        /// <summary>
        /// Null until SetSessionInfo is first called; Log copies whatever value is current at that
        /// moment.
        /// </summary>
        private SessionInfo sessionInfo;
        private static readonly SessionInfo EmptySessionInfo;
        private static readonly List<string> SENSITIVE_LIST;
        private IHttpClientReusableHolder httpClientHolder;
        private string serverUrl;

        public PhoenixLogger (IConnectivityService connectivityService, IUIThreadQueue uiThread, IServerConfig serverConfig, IHttpClientFactory httpClientFactory, IProductionBuild productionBuild)
        {
            this.connectivityService = instanceHolder.Hold<IConnectivityService> (connectivityService);
            this.httpClientFactory = instanceHolder.Hold<IHttpClientFactory> (httpClientFactory);
            instanceHolder.Hold<IUIThreadQueue> (uiThread);
            this.serverConfig = instanceHolder.Hold<IServerConfig> (serverConfig);
            // The local shadows the field, which Init sets. For example, a production build with
            // Product "shop" posts to PROD_URL + "shop/error".
            // A custom mobile API host, as AppServerFactory uses it, gets the reports at its "/logs/".
            var serverUrl = (serverConfig.CustomMMAEnabled && serverConfig.ApiMMABase != "" ? serverConfig.ApiMMABase + "/logs/" : productionBuild.IsProductionBuild ? PROD_URL : STAGE_URL) + serverConfig.Product + "/error";
            // This policy wraps each individual send, while the queue carries its own separate
            // RetryPolicy.
            var quickRetry = RetryFactory.CreatePhoenixLoggerRetryPolicy ();
            callQueuer = new CallQueuer<ILogInfo> {
                CallFrequencyMillis = DELAY,
                MaxDataToSend = MAX_LOGS,
                Call = dataList => {
                // Only exceptions thrown synchronously, such as from serialization, reach this
                // catch; a failed send surfaces through the returned task instead.
                try {
                    var json = JsonConvert.SerializeObject (dataList, Formatting.None, DEFAULT_JSON_SETTINGS);
                    // SendLog throws rather than returning false, which is what lets quickRetry
                    // retry the post.
                    return quickRetry.ExecuteAsync (async () => await SendLog (json).ConfigureAwait(false));
                } catch (Exception e) {
                    Logs.Error ("PhoenixLogger SendLog failed " + e.Message, "wellelor_communication");
                    return Task.CompletedTask;
                }
            },
                PutBackLogInQueueOnFailure = false,
                RetryPolicy = RetryFactory.DefaultBatchRetryPolicy,
            };
            instanceHolder.Hold<CallQueuer<ILogInfo>> (callQueuer);
            // SendLog relies on the field URL and httpClientHolder, and both are assigned only
            // inside Init.
            Init (serverUrl, MakeHeaders (), TIME_OUT_SECONDS);
        }

        public void Dispose ()
        {
            Dispose (true);
            GC.SuppressFinalize (this);
        }

        public void Log (ILogInfo logInfo)
        {
            // The passed object itself is changed, so each entry carries the context from the
            // moment it was logged, not from when its batch is sent.
            logInfo.AppContext = serverConfig;
            logInfo.NetworkStatus = GetNetworkStatus ();
            logInfo.SessionInfo = sessionInfo;
            callQueuer.AddToQueue (logInfo, null);
        }

        public void SetSessionInfo (SessionInfo info)
        {
            // A null argument becomes the shared placeholder whose LoginIdentityId is "not
            // connected", not a null field.
            if (info is not null) {
                sessionInfo = info;
            } else {
                sessionInfo = EmptySessionInfo;
            }
        }

        protected void Dispose (bool disposing)
        {
            PlatformDispose (disposing);
            instanceHolder.Dispose ();
        }

        /// <summary>
        /// Uses an exact, case-sensitive comparison, so a property named "Email" would not match
        /// the entry "email".
        /// </summary>
        private static bool CheckIsSensitive (string text)
        {
            foreach (var sensitive in SENSITIVE_LIST) {
                if (text.Equals (sensitive)) {
                    return true;
                }
            }

            return false;
        }

        private NetworkStatus GetNetworkStatus ()
        {
            // A connected device on Wifi reports Wifi, one on any type other than Wifi or Cellular
            // reports Unknown, and a disconnected one reports NoConnection whatever its type.
            return connectivityService.IsConnected ? connectivityService.CurrentConnectionType switch {
                NetworkConnectionType.Wifi => NetworkStatus.Wifi,
                NetworkConnectionType.Cellular => NetworkStatus.Cellular,
                _ => NetworkStatus.Unknown,
            } : NetworkStatus.NoConnection;
        }

        /// <summary>
        /// Init installs these as default headers, so every post carries the apikey header.
        /// </summary>
        private ImmutableDictionary<string, string> MakeHeaders ()
        {
            var headers = new Dictionary<string, string> {
                { "apikey", "YOUR_API_KEY" }
            };
            return headers.ToImmutableDictionary ();
        }

        /// <summary>
        /// Each call registers one more reusable holder with instanceHolder and replaces the field
        /// URL.
        /// </summary>
        public void Init (string url, ImmutableDictionary<string, string> headers, int timeOutSeconds)
        {
            serverUrl = url;
            httpClientFactory.SetupClient<PhoenixLogger> (new DefaultHttpClientSetup { Timeout = TimeSpan.FromSeconds (timeOutSeconds), DefaultHeaders = headers });
            httpClientHolder = instanceHolder.Hold<IHttpClientReusableHolder> (httpClientFactory.CreateReusableHolder<PhoenixLogger> ());
        }

        public async Task<bool> SendLog (string jsonLogs)
        {
            Exception exception;
            try {
                // Throws if Init has not yet assigned httpClientHolder.
                var response = await httpClientHolder.GetHttpClient ().PostAsync (serverUrl, new StringContent (jsonLogs, Encoding.UTF8, "application/json")).ConfigureAwait(false);
                var success = response.IsSuccessStatusCode;
                response.Dispose ();
                if (success) {
                    return true;
                }

                // A 500 reply, for example, becomes an exception carrying that status code and the
                // URL.
                exception = new SimpleHttpResponseException (response.StatusCode, "SendLog Error, url:" + serverUrl);
            } catch (WebException e) {
                exception = e;
                Logs.Error ("PhoenixLogger WebException SendLog failed " + e.Message, "wellelor_communication");
            } catch (TaskCanceledException e) {
                // HttpClient signals its timeout with TaskCanceledException; it is rethrown as a
                // WebException with Timeout status.
                exception = new WebException ("SendLog timeout", WebExceptionStatus.Timeout);
                Logs.Error ("PhoenixLogger TaskCanceledException SendLog failed " + e.Message, "wellelor_communication");
            } catch (Exception e) {
                exception = e;
                Logs.Error ("PhoenixLogger SendLog failed " + e.Message, "wellelor_communication");
            }

            // All failure paths end at this single throw, so the method never returns false.
            throw exception;
        }

        private class ShouldSerializeContractResolver : DefaultContractResolver
        {
            public static readonly ShouldSerializeContractResolver INSTANCE = new ShouldSerializeContractResolver ();

            /// <summary>
            /// Runs as each member's contract is built; matching names get ShouldSerialize false,
            /// so their values are never written.
            /// </summary>
            protected override JsonProperty CreateProperty (MemberInfo member, MemberSerialization memberSerialization)
            {
                var property = base.CreateProperty (member, memberSerialization);

                if (CheckIsSensitive (property.PropertyName)) {
                    property.ShouldSerialize = _ => false;
                }

                return property;
            }
        }

        static PhoenixLogger ()
        {
            // Enums are written by name, for example NetworkStatus.Wifi as "Wifi", and null
            // properties are left out.
            DEFAULT_JSON_SETTINGS = new JsonSerializerSettings {
                Converters = new List<JsonConverter> {
                    new StringEnumConverter ()
                },
                NullValueHandling = NullValueHandling.Ignore,
                ContractResolver = ShouldSerializeContractResolver.INSTANCE,
            };

            EmptySessionInfo = new SessionInfo (null, null, null, null, null, null) { LoginIdentityId = "not connected" };

            // These entries are compared with JsonProperty.PropertyName, the JSON name after any
            // renaming attribute, not the C# member name.
            SENSITIVE_LIST = new List<string> {
                "email",
                "password",
                "pin_code",
                "username",
                "user_email",
                "user_name",
                "user_comment",
                "email_address",
                "old_password",
                "new_password",
                "purchase_data",
                "access_token",
                "authorization_code",
                "loginIdentityId"
            };
        }

        /// <summary>
        /// Passed to Init and becomes the client's timeout in seconds.
        /// </summary>
        protected const int TIME_OUT_SECONDS = 30;
        protected void PlatformDispose (bool disposing)
        {
        }

        /// <summary>
        /// Passed to the queue as CallFrequencyMillis, which is five seconds.
        /// </summary>
        private const int DELAY = 5000;
        /// <summary>
        /// Passed to the queue as MaxDataToSend, the most entries per serialized batch.
        /// </summary>
        private const int MAX_LOGS = 15;
        private const string PROD_URL = "https://logger-prod.example/logs/";
        private const string STAGE_URL = "https://logger-stage.example/logs/";
    }
}
