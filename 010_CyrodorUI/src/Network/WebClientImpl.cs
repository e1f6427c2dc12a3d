/*
 * Sends one GET or POST through an injected IHttpClient and reports the outcome through a Promise.
 * GetResponse first writes the timeout and correlation header onto the client, then starts Send,
 * and blocks on it only when Synchronous is set. Send builds the body for a POST, awaits the call,
 * and then either fulfills the promise with a WebResponse or fails it with the exception message.
 * The properties are read during GetResponse and Send, so they must be set beforehand.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Cyrodor.UI.Utils;

namespace Cyrodor.UI.Network
{
    /// <summary>
    /// One request through IHttpClient. The promise gets the response, whatever its status, or the
    /// error message when no response came. Timeout is in milliseconds (0 keeps the client's);
    /// Synchronous resolves the promise before GetResponse returns.
    /// </summary>
    internal class WebClientImpl : IWebClient
    {
        public WebClientImpl(IHttpClient httpClient)
        {
            this.httpClient = httpClient ?? throw new ArgumentNullException(nameof(httpClient));
        }

        public string ContentType { get; set; }

        public string CorrelationID { get; set; }

        public byte[] DataToSend { get; set; }

        public WebClientMethod Method { get; set; }

        public bool Synchronous { get; set; }

        public long Timeout { get; set; }

        public Uri Uri { get; set; }

        public Promise<IWebResponse, string> GetResponse()
        {
            var promise = new Promise<IWebResponse, string>();
            if (Timeout > 0)
            {
                // A Timeout of 1500 becomes a TimeSpan of 1.5 seconds. Negative values are skipped
                // just as zero is.
                httpClient.Timeout = TimeSpan.FromMilliseconds(Timeout);
            }
            if (!string.IsNullOrEmpty(CorrelationID))
            {
                // Removing before Add keeps a single value, because Add alone appends a second
                // value to a header that already exists. The header goes onto the client's
                // defaults, so it stays on every later request through that client.
                httpClient.DefaultRequestHeaders.Remove(CorrelationHeader);
                httpClient.DefaultRequestHeaders.Add(CorrelationHeader, CorrelationID);
            }
            Task task = Send(promise);
            if (Synchronous)
            {
                // Wait does not throw here, because Send catches every exception and routes it to
                // the promise.
                task.Wait();
            }
            return promise;
        }

        private async Task Send(Promise<IWebResponse, string> promise)
        {
            try
            {
                HttpResponseMessage response;
                if (Method == WebClientMethod.Post)
                {
                    // A POST without DataToSend sends an empty body rather than failing.
                    var content = new ByteArrayContent(DataToSend ?? new byte[0]);
                    if (!string.IsNullOrEmpty(ContentType))
                    {
                        // Parse throws FormatException on a malformed content type, and the catch
                        // below turns that into a failed promise.
                        content.Headers.ContentType = MediaTypeHeaderValue.Parse(ContentType);
                    }
                    // ConfigureAwait(false) keeps the continuation, and so Fulfill, from being
                    // posted back to the caller's synchronization context.
                    response = await httpClient.PostAsync(Uri, content).ConfigureAwait(false);
                }
                else
                {
                    response = await httpClient.GetAsync(Uri).ConfigureAwait(false);
                }
                // Nothing here disposes the response; disposing the returned WebResponse releases
                // it.
                promise.Fulfill(new WebResponse(response));
            }
            catch (Exception e)
            {
                promise.Fail(e.Message);
            }
        }

        private const string CorrelationHeader = "X-Correlation-ID";
        private readonly IHttpClient httpClient;
    }
}
