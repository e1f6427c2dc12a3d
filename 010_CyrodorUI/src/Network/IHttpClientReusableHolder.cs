using System;
using System.Net.Http;

namespace Cyrodor.UI.Network
{
    /// <summary>
    /// Keeps one HttpClient for reuse; disposing the holder releases it.
    /// </summary>
    public interface IHttpClientReusableHolder : IDisposable
    {
        HttpClient GetHttpClient();

        /// <summary>
        /// Replace the internal HttpClient by a new instance.
        /// You need to call back the method GetHttpClient
        /// </summary>
        /// <param name="oldHttpClient"></param>
        void ReplaceClient(HttpClient oldHttpClient);
    }
}
