/*
 * Drives the batch-log API's call queuer against a local HttpListener endpoint that answers 500
 * and then 200. The test checks that the retry policy sees an ApiException carrying the status and
 * the correlation-id header the client sent, and that the retry posts the same body. CreateApi
 * builds the global configuration, the API and its queuer. LogEndpoint records each request into a
 * blocking collection that the test drains in order with Next.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using MobileAPI.Additions;
using MobileAPI.Api;
using MobileAPI.Client;
using MobileAPI.Model;
using Newtonsoft.Json.Linq;
using Polly;
using Xunit;

namespace Wellelor.Tests.MobileApi
{
    // A failed batch, on an endpoint that fails it; the batch itself is posted in the app test of the batch log.
    public class BatchLogDataLakeApiTests
    {
        [Fact]
        public void FailedBatchGivesApiExceptionWithCorrelationIdAndIsRetried()
        {
            using var endpoint = new LogEndpoint(500, 200);
            Exception failure = null;
            // RetryAsync(1) allows one retry, and its callback keeps the exception that caused it,
            // so failure is the first attempt's error.
            var (api, queuer) = CreateApi(endpoint, Policy.Handle<Exception>().RetryAsync(1, (e, _) => failure = e));
            using (queuer)
            {
                // The event is only queued here; the queuer sends it on its own schedule, and Next
                // waits for each request to arrive.
                api.LogEvent("tune", new JObject());

                var first = endpoint.Next();
                var second = endpoint.Next();
                var apiException = Assert.IsType<ApiException>(failure);
                Assert.Equal(500, apiException.ErrorCode);
                Assert.Equal(first.Headers["correlation-id"], apiException.CorrelationId);
                Assert.NotNull(apiException.CorrelationId);
                // Equal bodies show the retry re-sends the same batch rather than building a new
                // one.
                Assert.Equal(first.Body, second.Body);
            }
        }

        // Configured as AppServerFactory does it for the batch-log API.
        static (BatchLogDataLakeApi, CallQueuer<EventData>) CreateApi(LogEndpoint endpoint, AsyncPolicy retryPolicy)
        {
            var config = new GlobalConfiguration { BasePath = endpoint.Url, Timeout = 5000, DateTimeFormat = "yyyy-MM-dd HH:mm:ss zzz" };
            config.AddApiKey("MUSIC-API-KEY", "test-key");
            config.DefaultHeaders.Add("Api-Version", "2");
            // Replaces the process-wide configuration, and is set before the API below is
            // constructed.
            GlobalConfiguration.Instance = config;
            var api = new BatchLogDataLakeApi
            {
                GetSessionInfo = () => new SessionInfo(suid: "suid-1"),
                GetConnectionType = () => ConnectionType.Cellular,
            };
            api.CallQueuer = new CallQueuer<EventData>
            {
                CallFrequencyMillis = 200,
                MaxDataToSend = 100,
                Call = events => api.ApiBatchLogDataLakePostWithHttpInfoAsync(new BatchLogData(new HeaderInfo(appProductName: "wellelor"), "2026-12-14 16:00:00 +00:00", events)),
                RetryPolicy = retryPolicy,
            };
            // The queuer is returned separately so the caller can dispose it when the test ends.
            return (api, api.CallQueuer);
        }

        record LoggedRequest(string Method, string Path, NameValueCollection Headers, string Body);

        // The batch-log endpoint: records each request and answers the given statuses in turn.
        sealed class LogEndpoint : IDisposable
        {
            private readonly HttpListener listener = new HttpListener();
            private readonly BlockingCollection<LoggedRequest> requests = new BlockingCollection<LoggedRequest>();
            private readonly Queue<int> statuses;

            public LogEndpoint(params int[] statuses)
            {
                // Binds port 0 to get a free port number, then releases it so HttpListener can
                // take it.
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                var port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                Url = $"http://127.0.0.1:{port}";
                this.statuses = new Queue<int>(statuses);
                // HttpListener prefixes must end in "/", so the base URL gets one added here.
                listener.Prefixes.Add(Url + "/");
                listener.Start();
                // The serving loop runs in the background until the listener is closed.
                _ = Task.Run(Serve);
            }

            public string Url { get; }

            public LoggedRequest Next()
            {
                // Waits at most 10 s, so a request that never comes fails the test with
                // TimeoutException instead of hanging it.
                return requests.TryTake(out var request, TimeSpan.FromSeconds(10)) ? request : throw new TimeoutException("no request");
            }

            private async Task Serve()
            {
                while (true)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = await listener.GetContextAsync();
                    }
                    catch (Exception)
                    {
                        // GetContextAsync throws once Dispose closes the listener, which is how
                        // the loop ends.
                        return;
                    }
                    using (var reader = new StreamReader(context.Request.InputStream))
                    {
                        // The body is read in full before answering, so the record holds exactly
                        // what the client posted.
                        requests.Add(new LoggedRequest(context.Request.HttpMethod, context.Request.Url.AbsolutePath, context.Request.Headers, await reader.ReadToEndAsync()));
                    }
                    // Statuses are dequeued while more than one remains, and the last is repeated:
                    // with (500, 200) the first request gets 500 and every later one gets 200.
                    context.Response.StatusCode = statuses.Count > 1 ? statuses.Dequeue() : statuses.Peek();
                    context.Response.Close();
                }
            }

            public void Dispose()
            {
                listener.Close();
            }
        }
    }
}
