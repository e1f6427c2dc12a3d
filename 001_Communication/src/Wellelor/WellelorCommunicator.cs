/*
 * Sends requests to the server over HTTP and turns the responses into data models. The constructor
 * gathers optional client-info headers, normalizes the API base into ServerUrl, and then sets up a
 * reusable HTTP client from both, so those properties must exist before PlatformInitHttp runs.
 * SendAsync gives each request a fresh correlation id and hands it to SendRequest, which
 * serializes it to protobuf and posts it. SendRequest passes a successful response to
 * ReceiveAnswer, where a parser chosen by the request's type reads it. Failures at each stage are
 * wrapped with a LogErrorInfo from BuildLogError, and the owned objects are released together
 * through InstanceHolder.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using ProtoBuf;
using System.Net.Http;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Collections.Immutable;
using Communication.ErrorLogger.ErrorLogs;
using Communication.Exceptions;
using Communication.Wellelor.Model;
using Communication.Wellelor.Request;
using Communication.Wellelor.Request.Parameters;
using Communication.Wellelor.Request.Parser;
using Javax.Net.Ssl;
using Cyrodor.UI.Logging;
using Cyrodor.UI.Network;
using Cyrodor.UI.Threading;
using Cyrodor.UI.Utils;

namespace Communication.Wellelor
{
    /// <summary>
    /// Sends each request as a protobuf POST to the configured API base. Every failure becomes a
    /// WellelorRequestException carrying a Model.Error with log details.
    /// </summary>
    public class WellelorCommunicator : IWellelorCommunicator
    {
        /// <summary>
        /// Request timeout in seconds applied to the HTTP client; an expired request surfaces as
        /// TaskCanceledException and is reported as ErrorType.HttpTimeout.
        /// </summary>
        protected const int TIMEOUT_SEC = 10;

        /// <summary>
        /// Header names sent with requests, each only when the matching server-config value is
        /// non-blank.
        /// </summary>
        private const string HEADER_INFO_DEVICEMODEL = "info-device-model";
        private const string HEADER_INFO_OSVERSION = "info-os-version";
        private const string HEADER_INFO_PLATFORM = "info-platform";
        private const string HEADER_INFO_VERSION = "info-version";

        private readonly IParserFactory parserFactory;

        /// <summary>
        /// Set by the first Dispose so later calls do nothing.
        /// </summary>
        private bool disposedValue;

        /// <summary>
        /// Assigned once in PlatformInitHttp and read by every SendRequest to obtain the client.
        /// </summary>
        private IHttpClientReusableHolder httpClientHolder;

        /// <summary>
        /// Collects the dependencies and the client holder passed to Hold, so a single
        /// InstanceHolder.Dispose call covers them all.
        /// </summary>
        protected readonly InstanceHolder InstanceHolder = new InstanceHolder();

        private readonly ErrorParser errorParser = new ErrorParser();

        public WellelorCommunicator(IParserFactory parserFactory, IServerConfig serverConfig, IUIThreadQueue uiThread, IHttpClientFactory httpClientFactory)
        {
            // Hold returns the instance it is given, which lets registration and assignment happen
            // in one step.
            this.parserFactory = InstanceHolder.Hold(parserFactory);
            UiThread = InstanceHolder.Hold(uiThread);
            InstanceHolder.Hold(httpClientFactory);
            InstanceHolder.Hold(serverConfig);

            var headersDictionary = new Dictionary<string, string>();

            // Only non-blank values become headers, so a blank or missing config value leaves its
            // header out instead of sending it empty.
            if (!string.IsNullOrWhiteSpace(serverConfig.OsType))
            {
                headersDictionary.Add(HEADER_INFO_PLATFORM, serverConfig.OsType);
            }

            if (!string.IsNullOrWhiteSpace(serverConfig.ClientVersion))
            {
                headersDictionary.Add(HEADER_INFO_VERSION, serverConfig.ClientVersion);
            }

            if (!string.IsNullOrWhiteSpace(serverConfig.OsVersion))
            {
                headersDictionary.Add(HEADER_INFO_OSVERSION, serverConfig.OsVersion);
            }

            if (!string.IsNullOrWhiteSpace(serverConfig.DeviceModel))
            {
                headersDictionary.Add(HEADER_INFO_DEVICEMODEL, serverConfig.DeviceModel);
            }

            // Frozen so the default headers handed to the client setup cannot change after
            // construction.
            Headers = headersDictionary.ToImmutableDictionary();

            var serverUri = serverConfig.ApiBase;
            if (!serverUri.StartsWith("http"))
            {
                serverUri = "https://" + serverConfig.ApiBase;
            }
            ServerUrl = serverUri;

            // Must come last, because the client setup reads ServerUrl and Headers, which are
            // assigned above.
            PlatformInitHttp(httpClientFactory);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public Task<DataModel> SendAsync(BaseRequest request)
        {
            // Each call gets its own RequestData and therefore its own correlation id, used in the
            // log line below, the request header and any error info.
            var requestData = new RequestData(request);

            Logs.Debug(() => $"Sending request:{ServerUrl}{requestData.Request.Path}  id:{requestData.CorrelationId}", "wellelor_communication");

            return SendRequest(requestData);
        }

        protected ImmutableDictionary<string, string> Headers { get; }

        protected string ServerUrl { get; }

        protected IUIThreadQueue UiThread { get; }

        protected static LogErrorInfo BuildLogError(RequestData requestData, LogErrorType errorType, string errorMessage, string infoMessage)
        {
            return new LogErrorInfo
            {
                CorrelationID = requestData.CorrelationId,
                ErrorType = errorType,
                RequestPath = requestData.Request.Path,
                RequestData = requestData.GetProtoDataObject,
                Message = errorMessage,
                Info = infoMessage,
            };
        }

        protected static LogErrorInfo BuildLogError(RequestData requestData, LogErrorType errorType, string errorMessage, Exception exception)
        {
            // Only the exception message goes into the info text; ReceiveAnswer builds its own
            // info when it also wants the stack trace.
            var info = $"Exception: {exception.Message}";
            return BuildLogError(requestData, errorType, errorMessage, info);
        }

        protected static Model.Error CreateHttpRequestFailedError(LogErrorInfo logErrorInfo)
        {
            // Maps the logged cause to the caller-facing type. A timeout gives HttpTimeout and an
            // SSL error gives SSLError. Every other cause, such as serialization or
            // request-creation failures or WebException, gives HttpRequestFailed.
            var errorType = ErrorType.HttpRequestFailed;
            if (logErrorInfo.ErrorType == LogErrorType.HttpRequestTimeout)
            {
                errorType = ErrorType.HttpTimeout;
            }
            else if (logErrorInfo.ErrorType == LogErrorType.SSLError)
            {
                errorType = ErrorType.SSLError;
            }

            return new Model.Error
            {
                ErrorType = errorType,
                Message = logErrorInfo.GetErrorDetailString(),
                LogErrorInfo = logErrorInfo,
            };
        }

        protected virtual void Dispose(bool disposing)
        {
            // The guard makes repeated Dispose calls harmless, and InstanceHolder is disposed only
            // when disposing is true.
            if (!disposedValue)
            {
                if (disposing)
                {
                    InstanceHolder.Dispose();
                }

                disposedValue = true;
            }
        }

        protected IParser GetParser(RequestData requestData)
        {
            // The parser depends on the concrete class of the request, not on anything in the
            // response.
            return parserFactory.CreateParser(requestData.Request.GetType());
        }

        protected byte[] GetProtoBytes(RequestData requestData)
        {
            try
            {
                using (var ms = new MemoryStream())
                {
                    // The data is logged before serialization, so the content being sent appears
                    // in the log even if serialization then fails.
                    var data = requestData.Request.GetData();
                    Logs.Info(() => $"Sending request data: {ProtobufUtil.ToStringFormat(data)}", "wellelor_communication");

                    Serializer.Serialize(ms, data);
                    return ms.ToArray();
                }
            }
            catch (ProtoException pe)
            {
                // Only protobuf errors are wrapped here, as ProtoSerializationException. Anything
                // else propagates to CreateHttpRequestMessage, which reports it as
                // CreateRequestFailed.
                throw new WellelorRequestException(
                    CreateHttpRequestFailedError(
                        BuildLogError(
                            requestData, 
                            LogErrorType.ProtoSerializationException, 
                            "ProtoSerializationException, received an exception in the serialization", 
                            pe)));
            }
        }

        protected Model.Error ParseError(RequestData requestData, Stream stream)
        {
            // The parsed error's own message becomes the info text of a ServerErrorResponse log
            // entry, replacing whatever LogErrorInfo the parser set.
            var error = errorParser.Parse(stream);
            error.LogErrorInfo = BuildLogError(requestData, LogErrorType.ServerErrorResponse, "ServerErrorResponse", error.Message);

            return error;
        }

        protected Task<DataModel> SendRequest(RequestData requestData)
        {
            // Serialization and response parsing run on the thread pool, off the caller's thread.
            // The task always ends either with a DataModel or with a WellelorRequestException.
            return Task.Run(async () =>
            {
                Model.Error error;
                try
                {
                    // Request creation throws WellelorRequestException on its own failures, and
                    // the first catch below passes that through unchanged.
                    var request = CreateHttpRequestMessage(requestData);
                    using (var response = await httpClientHolder.GetHttpClient().SendAsync(request))
                    {
                        // A 2xx status goes to ReceiveAnswer, which either returns the model or
                        // throws. An error body sent with a success status is detected there, not
                        // here.
                        if (response.IsSuccessStatusCode)
                        {
                            return ReceiveAnswer(requestData, response);
                        }
                        else
                        {
                            // Other statuses carry no exception, so the info is empty and the
                            // message holds the status code; a 503 reply, for example, gives
                            // "HttpRequestFailed with Status 503".
                            var httpErrorInfo = BuildLogError(
                                requestData,
                                LogErrorType.HttpRequestFailed,
                                $"HttpRequestFailed with Status {(int)response.StatusCode}",
                                "");

                            error = new Model.Error
                            {
                                ErrorType = ErrorType.HttpRequestFailed,
                                Message = httpErrorInfo.GetErrorDetailString(),
                                LogErrorInfo = httpErrorInfo,
                            };
                        }
                    }
                }
                catch (WellelorRequestException e)
                {
                    // Keeps errors already built by CreateHttpRequestMessage or ReceiveAnswer as
                    // they are, which only works while this catch comes before the general one
                    // below.
                    error = e.Error;
                }
                catch (WebException we)
                {
                    var httpErrorInfo = BuildLogError(requestData, LogErrorType.HttpRequestFailed, "HttpRequestFailed WebException", we);

                    error = CreateHttpRequestFailedError(httpErrorInfo);
                }
                catch (TaskCanceledException te)
                {
                    // HttpClient reports its timeout as a canceled task, so this path becomes
                    // HttpTimeout.
                    var httpErrorInfo = BuildLogError(requestData, LogErrorType.HttpRequestTimeout, "HttpRequestTimeout", te);
                    error = CreateHttpRequestFailedError(httpErrorInfo);
                }
                catch (SSLHandshakeException sslex)
                {
                    // Handshake failures from the Java SSL layer map to ErrorType.SSLError.
                    var httpErrorInfo = BuildLogError(
                                requestData,
                                LogErrorType.SSLError,
                                "SSLError",
                                sslex);
                    error = CreateHttpRequestFailedError(httpErrorInfo);
                }
                catch (Exception e)
                {
                    var httpErrorInfo = BuildLogError(requestData, LogErrorType.HttpRequestFailed, "HttpRequestFailed", e);
                    error = CreateHttpRequestFailedError(httpErrorInfo);
                }

                // Every failure path reaches here, so each failure is logged once and the task
                // always faults with WellelorRequestException.
                Logs.Error(error.Message, "wellelor_communication");
                throw new WellelorRequestException(error);
            });
        }
        private HttpRequestMessage CreateHttpRequestMessage(RequestData requestData)
        {
            try
            {
                // Serialization runs first, so if it fails no request is built and the exception
                // from GetProtoBytes is rethrown unchanged below.
                var requestContent = new ByteArrayContent(GetProtoBytes(requestData));
                requestContent.Headers.Add("Content-Type", "application/x-protobuf");
                // The same correlation id appears in the client logs and error info, which lets
                // this request be matched to them.
                requestContent.Headers.Add("correlation-id", requestData.CorrelationId);
                // The path is relative and is resolved against the base the client was set up with
                // from ServerUrl; every request is a POST.
                var request = new HttpRequestMessage(HttpMethod.Post, new Uri(requestData.Request.Path, UriKind.Relative))
                { 
                    Content = requestContent 
                };

                return request;
            }
            catch (WellelorRequestException)
            {
                throw;
            }
            catch (Exception x)
            {
                var httpErrorInfo = BuildLogError(requestData, LogErrorType.CreateRequestFailed, "CreateRequestFailed", x);
                throw new WellelorRequestException(CreateHttpRequestFailedError(httpErrorInfo));
            }
        }

        private void PlatformInitHttp(IHttpClientFactory httpClientFactory)
        {
            // The setup carries ServerUrl, the TIMEOUT_SEC timeout and the frozen Headers built in
            // the constructor.
            var setup = new DefaultHttpClientSetup(ServerUrl)
            {
                Timeout = TimeSpan.FromSeconds(TIMEOUT_SEC),
                DefaultHeaders = Headers
            };

            // The client is configured once per communicator, keyed by the Wellelor type, before
            // the reusable holder is created from it.
            httpClientFactory.SetupClient<WellelorCommunicator>(setup);

            // Registered with InstanceHolder so the holder is disposed along with the other held
            // objects.
            httpClientHolder = InstanceHolder.Hold(httpClientFactory.CreateReusableHolder<WellelorCommunicator>());
        }

        private DataModel ReceiveAnswer(RequestData requestData, HttpResponseMessage httpResponse)
        {
            Model.Error error;

            try
            {
                // Blocking on Result happens on the thread-pool thread started by SendRequest, not
                // on the caller's thread.
                using (var stream = httpResponse.Content.ReadAsStreamAsync().Result)
                {
                    // Only the first Protobuf-Class value is checked, and a missing header yields
                    // null, so the body is then parsed as a normal result.
                    var protoClass = httpResponse.Headers.TryGetValues("Protobuf-Class", out var classValues) ? classValues.First() : null;
                    if ("ErrorResponse".Equals(protoClass))
                    {
                        // The error is thrown after the using block, outside this try, so the
                        // catch below does not rewrap it as ProtoParsingException.
                        error = ParseError(requestData, stream);
                    }
                    else
                    {
                        var parser = GetParser(requestData);
                        var result = parser.Parse(stream);
                        return result;
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure while reading the stream, parsing the result or parsing the error
                // body lands here as UnknownError, with the stack trace and inner exception in the
                // info text.
                var answerInfo = BuildLogError(
                            requestData,
                            LogErrorType.ProtoParsingException,
                            "ProtoParsingException",
                            $"Exception : {e.Message} \nStackTrace : {e.StackTrace} \nInner Exception: {e.InnerException}");

                error = new Model.Error
                {
                    ErrorType = ErrorType.UnknownError,
                    Message = answerInfo.GetErrorDetailString(),
                    LogErrorInfo = answerInfo,
                };
            }

            throw new WellelorRequestException(error);
        }

        /// <summary>
        /// Pairs a request with the correlation id used for its log lines, header and error info.
        /// </summary>
        protected class RequestData
        {
            public RequestData(BaseRequest request)
            {
                Request = request;
                // A new GUID per RequestData, so the same request object sent twice through
                // SendAsync gets two different ids.
                CorrelationId = Guid.NewGuid().ToString();
            }

            public string CorrelationId { get; }

            /// <summary>
            /// Not cached: each read calls Request.GetData again.
            /// </summary>
            public object GetProtoDataObject { get { return Request.GetData(); } }

            public BaseRequest Request { get; }

            public string RequestName { get { return Request.GetType().Name; } }
        }
    }
}
