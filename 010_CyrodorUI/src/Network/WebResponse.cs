/*
 * Wraps an HttpResponseMessage, forwarding body reads to its content and disposing the message on
 * Dispose.
 */
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace Cyrodor.UI.Network
{
    /// <summary>
    /// IWebResponse over an HttpResponseMessage; headers are looked up in the response and its
    /// content headers.
    /// </summary>
    internal class WebResponse : IWebResponse
    {
        public WebResponse(HttpResponseMessage response)
        {
            this.response = response;
        }

        /// <summary>
        /// Returns -1 when the content carries no known length, for example a response that is
        /// streamed without a Content-Length header.
        /// </summary>
        public long ContentLength => response.Content.Headers.ContentLength ?? -1;

        public void Dispose() => response.Dispose();

        public string HeaderValue(string headerName)
        {
            // HttpClient keeps response headers and content headers such as Content-Type apart, so
            // both collections are searched, response headers first. A header with several values
            // yields only its first.
            if (response.Headers.TryGetValues(headerName, out var values) || response.Content.Headers.TryGetValues(headerName, out values))
            {
                return values.FirstOrDefault();
            }
            // Null means the header appears in neither collection.
            return null;
        }

        public Task<byte[]> ReadAsByteArrayAsync() => response.Content.ReadAsByteArrayAsync();

        public Task<Stream> ReadAsStreamAsync() => response.Content.ReadAsStreamAsync();

        public Task<string> ReadAsStringAsync() => response.Content.ReadAsStringAsync();

        private readonly HttpResponseMessage response;
    }
}
