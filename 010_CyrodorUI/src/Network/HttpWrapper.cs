/*
 * Adapts a privately created HttpClient to IHttpClient, with every member forwarding directly to
 * that client.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace Cyrodor.UI.Network
{
    /// <summary>
    /// IHttpClient over one HttpClient.
    /// </summary>
    internal class HttpWrapper : IHttpClient
    {
        public HttpRequestHeaders DefaultRequestHeaders => client.DefaultRequestHeaders;

        public TimeSpan Timeout
        {
            get => client.Timeout;
            // HttpClient throws InvalidOperationException when Timeout is changed after it has
            // sent its first request.
            set => client.Timeout = value;
        }

        public void Dispose() => client.Dispose();

        public Task<HttpResponseMessage> GetAsync(Uri requestUri) => client.GetAsync(requestUri);

        public Task<HttpResponseMessage> PostAsync(Uri requestUri, HttpContent content) => client.PostAsync(requestUri, content);

        /// <summary>
        /// Each wrapper creates and owns its own client with default settings and disposes it in
        /// Dispose.
        /// </summary>
        private readonly HttpClient client = new HttpClient();
    }
}
