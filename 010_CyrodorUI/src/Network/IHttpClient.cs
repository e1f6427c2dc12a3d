/*
 * Internal interface that mirrors part of HttpClient: request headers, a settable Timeout,
 * Dispose, and asynchronous GetAsync and PostAsync by Uri.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace Cyrodor.UI.Network
{
    internal interface IHttpClient
    {
        HttpRequestHeaders DefaultRequestHeaders { get; }
        TimeSpan Timeout { get; set; }
        void Dispose();
        Task<HttpResponseMessage> GetAsync(Uri requestUri);
        Task<HttpResponseMessage> PostAsync(Uri requestUri, HttpContent content);
    }
}
