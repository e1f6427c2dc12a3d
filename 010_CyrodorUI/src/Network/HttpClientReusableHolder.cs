/*
 * Holds one HttpClient made by the supplied delegate, with every access under a single lock.
 * Callers read the client with GetHttpClient and, after a failed request, hand that same instance
 * back to ReplaceClient.
 */
using System;
using System.Net.Http;

namespace Cyrodor.UI.Network
{
    /// <summary>
    /// Keeps one client from the factory; ReplaceClient swaps it for a new one unless another
    /// caller already did.
    /// </summary>
    internal class HttpClientReusableHolder : IHttpClientReusableHolder
    {
        public HttpClientReusableHolder(Func<HttpClient> createClient)
        {
            this.createClient = createClient;
            // The first client is made eagerly, so the delegate already runs once inside the
            // constructor.
            client = createClient();
        }

        public void Dispose()
        {
            lock (lockObject)
            {
                client?.Dispose();
                // After Dispose, GetHttpClient returns null, and ReplaceClient(null) builds a new
                // client because null equals null.
                client = null;
            }
        }

        public HttpClient GetHttpClient()
        {
            lock (lockObject)
            {
                return client;
            }
        }

        public void ReplaceClient(HttpClient oldHttpClient)
        {
            lock (lockObject)
            {
                // Matching the caller's instance makes replacement happen once: when two callers
                // report the same client, the second one finds a newer client and does nothing.
                if (client == oldHttpClient)
                {
                    client?.Dispose();
                    client = createClient();
                }
            }
        }

        private readonly Func<HttpClient> createClient;
        private readonly object lockObject = new object();
        private HttpClient client;
    }
}
