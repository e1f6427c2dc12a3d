/*
 * Builds the mobile API client configuration and hands out one cached API accessor per concrete
 * type. The constructor first checks its dependencies. It then builds a GlobalConfiguration with
 * the server URL, timeout, date format, API key and default headers, installs a process-wide retry
 * policy, and publishes the configuration as GlobalConfiguration.Instance. After that it registers
 * custom initializers. GetApi creates an accessor under a lock, using a registered initializer or
 * the parameterless constructor, caches it and gives it the shared exception factory. The batch
 * log accessor also gets session and connection delegates and a queuer that posts queued events in
 * batches with a bounded exponential retry.
 */
using System;
using System.Collections.Generic;
using Communication.ErrorLogger;
using MobileAPI.Api;
using MobileAPI.Client;
using MobileAPI.Model;
using Communication.Exceptions;
using ConnectionType = MobileAPI.Model.ConnectionType;
using Cyrodor.UI.Network;
using System.Threading.Tasks;
using Communication.Wellelor;
using MobileAPI.Additions;
using Communication.Wellelor.Request.Parameters;
using Communication.ErrorLogger.ErrorLogs;
using Polly;

namespace Communication.AppServer
{
    public class AppServerFactory : IAppServerFactory
    {
        /// <summary>
        /// Used for the client's DateTimeFormat and for the batch body's call date; zzz appends the
        /// UTC offset, such as +00:00.
        /// </summary>
        public const string DATE_FORMAT = "yyyy-MM-dd HH:mm:ss zzz";

        /// <summary>
        /// Cache keyed by the concrete TApi type, so two GetApi calls with different interfaces but
        /// the same TApi share one instance; it is also the lock object guarding both dictionaries.
        /// </summary>
        private readonly Dictionary<Type, IApiAccessor> singletonDict = new Dictionary<Type, IApiAccessor>();
        /// <summary>
        /// Factories for accessor types that need extra wiring; any type not registered here is
        /// built with new TApi().
        /// </summary>
        private readonly Dictionary<Type, Func<IApiAccessor>> singletonInitializerDict = new Dictionary<Type, Func<IApiAccessor>>();
        private readonly IGetSession getSession;
        private readonly IAppServerHeaders appServerHeaders;
        private readonly IPhoenixLogger phoenixLogger;
        private readonly IConnectivityService connectivityService;


        public AppServerFactory(IServerConfig serverConfig,
                                IAppServerHeaders appServerHeaders,
                                IGetSession getSession,
                                IPhoenixLogger phoenixLogger,
                                IConnectivityService connectivityService)
        {
            this.getSession = getSession ?? throw new ArgumentNullException(nameof(getSession));
            this.appServerHeaders = appServerHeaders ?? throw new ArgumentNullException(nameof(appServerHeaders));
            this.phoenixLogger = phoenixLogger ?? throw new ArgumentNullException(nameof(phoenixLogger));
            this.connectivityService = connectivityService ?? throw new ArgumentNullException(nameof(connectivityService));

            var config = new GlobalConfiguration
            {
                BasePath = GetServerUrl(serverConfig),
                Timeout = 20000, // Timer for the app to timeout
                DateTimeFormat = DATE_FORMAT
            };

            config.AddApiKey("MUSIC-API-KEY", "YOUR_MUSIC_API_KEY");
            // These headers go with every request made through this configuration; the HeaderInfo
            // strings are read once here, so later changes to HeaderInfo do not reach them.
            config.DefaultHeaders.Add("Api-Version", "2");
            config.DefaultHeaders.Add("app-client", serverConfig.ClientApp);
            config.DefaultHeaders.Add("app-version", serverConfig.ClientVersion);
            config.DefaultHeaders.Add("app-os", serverConfig.OsType);
            config.DefaultHeaders.Add("app-osVersion", serverConfig.OsVersion);
            config.DefaultHeaders.Add("app-productName", appServerHeaders.HeaderInfo.AppProductName);
            config.DefaultHeaders.Add("device-platform", appServerHeaders.HeaderInfo.DevicePlatform);

            // Static setting, so the retry policy applies to every accessor, not just those this
            // factory creates.
            RetryConfiguration.AsyncRetryPolicy = RetryFactory.CreateMobileApiRetryPolicy();

            // Replaces the global configuration, so constructing a second factory overwrites the
            // settings of the first.
            GlobalConfiguration.Instance = config;
            // Runs last because the registered initializer captures this and relies on the fields
            // assigned above.
            InitSingletonInitializerDict();
        }

        /// <summary>
        /// Turns a response into the exception the API call should raise, or null for success. For
        /// example, a 404 becomes ApiException(404) with the raw body and headers, and a 204
        /// without an exception returns null.
        /// </summary>
        static readonly ExceptionFactory DefaultExceptionFactory = (methodName, response) =>
        {
            int statusCode = (int)response.StatusCode;
            // A status of 0 means no HTTP status was received; if an SSL failure is found in the
            // exception chain it is reported as code 495, otherwise the transport exception is
            // returned unchanged.
            if (statusCode == 0 && response.Exception != null)
            {
                var sSLException = ErrorHelper.GetSSLException(response.Exception);

                if (sSLException != null)
                {
                    return new MobileAPI.Client.ApiException(HttpStatusCustomCode.SSLCertificateError, $"Error calling {methodName}: {response.ErrorText}", response.ErrorText)
                    {
                        CorrelationId = response.CorrelationId
                    };
                }

                return response.Exception;
            }

            // Also catches status 0 when no exception is attached, which yields ApiException(0).
            if (statusCode >= 300 || statusCode < 200)
            {

                return new MobileAPI.Client.ApiException(statusCode, $"Error calling {methodName}: {response.ErrorText}", response.RawContent, response.Headers)
                {
                    CorrelationId = response.CorrelationId
                };
            }


            // A 2xx response can still carry a client-side exception, which is passed through.
            if (response.Exception != null)
            {
                return response.Exception;
            }

            return null;

        };
        /// <summary>
        /// The lock ensures that concurrent first calls for one type create only one instance. If
        /// the initializer throws, nothing is cached and the next call tries again.
        /// </summary>
        public TApiInterface GetApi<TApiInterface, TApi>()
            where TApiInterface : IApiAccessor
            where TApi : TApiInterface, new()
        {
            var singletonInstanceType = typeof(TApi);

            lock (this.singletonDict)
            {
                if (this.singletonDict.TryGetValue(singletonInstanceType, out var api))
                {
                    return (TApiInterface)api;
                }

                if (!this.singletonInitializerDict.TryGetValue(singletonInstanceType, out var singletonInitializer))
                {
                    singletonInitializer = () => new TApi();
                }

                api = singletonInitializer();
                this.singletonDict[singletonInstanceType] = api;

                var result = (TApiInterface)api;
                // Set only when the instance is first created, and after the initializer runs, so
                // it overrides any factory the initializer assigned; callers that change it later
                // keep their change.
                api.ExceptionFactory = AppServerFactory.DefaultExceptionFactory;
                return result;
            }
        }

        BatchLogDataLakeApi CreateBatchLogDataLakeApi()
        {
            BatchLogDataLakeApi api = new BatchLogDataLakeApi
            {
                GetSessionInfo = () =>
                {
                    // Read at call time, so each batch uses the session current when it is sent.
                    return this.getSession.SessionInfo;
                },
                GetConnectionType = () =>
                {
                    // Yields only Cellular or Other; both Wi-Fi and no connection map to Other.
                    var currentNetwork = ConnectionType.Other;
                    if (!connectivityService.IsConnected)
                    {
                        currentNetwork = ConnectionType.Other;
                    }
                    else if (connectivityService.CurrentConnectionType == NetworkConnectionType.Cellular)
                    {
                        currentNetwork = ConnectionType.Cellular;
                    }
                    return currentNetwork;
                }

            };
            // With the defaults, the wait is 2000·2^attempt ms capped at 120000: attempt 1 waits 4
            // s, attempt 5 waits 64 s, and attempt 6 and later wait 120 s.
            var retryComputerPerAttempt = RetryFactory.ComputeExponentialWaitWithMaxTime(RetryFactory.DEFAULT_QUEUER_RETRY_TIME_MILLIS, RetryFactory.MAX_QUEUER_RETRY_TIME_MILLIS);

            api.CallQueuer = new CallQueuer<EventData>
            {
                CallFrequencyMillis = TimeSpan.FromSeconds(15).TotalMilliseconds,
                MaxDataToSend = 100, //On dump jusqu'a 100 en taille.
                Call = dataList =>
                {
                    // Invariant culture keeps the timestamp format independent of the device
                    // locale.
                    var callDate = DateTime.UtcNow.ToString(DATE_FORMAT, System.Globalization.CultureInfo.InvariantCulture);                    
                    var body = new BatchLogData(appServerHeaders.HeaderInfo,
                                                callDate,
                                                dataList);
                    var task = api.ApiBatchLogDataLakePostWithHttpInfoAsync(body);

                    task.ConfigureAwait(false);
                    return task;
                },
                RetryPolicy = RetryFactory.CreateBatchRetryPolicy(
                                                                RetryFactory.DEFAULT_TIMEOUT_ON_BATCH_RETRY, 
                                                                retryComputerPerAttempt,
                                                                (exception, span, retryCount, context) =>
                                                                {
                                                                    // Logs only the first retry of each batch send, so a
                                                                    // long retry run produces one log entry instead of
                                                                    // one per attempt.
                                                                    if (retryCount == 1)
                                                                    {
                                                                        Wellelor.Model.Error error;
                                                                        // ApiException carries response details into the
                                                                        // Error; any other exception is converted
                                                                        // generically.
                                                                        if (exception is MobileAPI.Client.ApiException apiException)
                                                                        {
                                                                            error = ErrorHelper.FromApiException(apiException, nameof(BatchLogDataLakeApi));
                                                                        }
                                                                        else
                                                                        {
                                                                            error = ErrorHelper.FromException(exception, nameof(BatchLogDataLakeApi));
                                                                        }
                                                                        phoenixLogger.Log(new LogBatchErrorInfo(error.LogErrorInfo));
                                                                    }
                                                                })
            };

            return api;
        }

        string GetServerUrl(IServerConfig serverConfig)
        {
            if (serverConfig.CustomMMAEnabled && serverConfig.ApiMMABase != "")
            {
                var customUrl = serverConfig.ApiMMABase;
                if (!customUrl.StartsWith("http"))
                {
                    customUrl = "https://" + customUrl;
                }

                return customUrl;
            }

            ServerEnvironment environment = ServerEnvironmentParser.Parse(serverConfig.ApiBase);

            if (environment == ServerEnvironment.unknown)
            {
                environment = ServerEnvironment.prod;
            }

            return $"https://music-mobile-api-{environment}.music-service.example";
        }

        /// <summary>
        /// Called once from the constructor; registering the same type twice would make
        /// Dictionary.Add throw.
        /// </summary>
        void InitSingletonInitializerDict()
        {
            lock (this.singletonDict)
            {
                this.singletonInitializerDict.Add(
                    typeof(BatchLogDataLakeApi),
                    this.CreateBatchLogDataLakeApi);
            }
        }
    }
}
