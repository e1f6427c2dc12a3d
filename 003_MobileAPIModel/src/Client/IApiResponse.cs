using System;
using System.Net;

namespace MobileAPI.Client
{
    /// <summary>
    /// Provides a non-generic contract for the ApiResponse wrapper.
    /// </summary>
    public interface IApiResponse
    {
        /// <summary>
        /// Gets or sets the status code (HTTP status code); 0 when no response arrived
        /// </summary>
        HttpStatusCode StatusCode { get; }

        /// <summary>
        /// Gets or sets the HTTP headers
        /// </summary>
        Multimap<string, string> Headers { get; }

        /// <summary>
        /// Gets or sets any error text defined by the calling client.
        /// </summary>
        string ErrorText { get; set; }

        /// <summary>
        /// The raw content of this response
        /// </summary>
        string RawContent { get; }

        /// <summary>
        /// The exception of the transport or of reading the body, if any
        /// </summary>
        Exception Exception { get; set; }

        /// <summary>
        /// The correlation id the call was sent with
        /// </summary>
        string CorrelationId { get; set; }
    }
}
