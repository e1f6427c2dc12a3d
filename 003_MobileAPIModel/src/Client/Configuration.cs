using System;
using System.Collections.Generic;

namespace MobileAPI.Client
{
    /// <summary>
    /// Settings the API accessors send their calls with
    /// </summary>
    public class Configuration
    {
        /// <summary>
        /// Default creation of exceptions for a given method name and response object:
        /// any status of 400 or more, or no response at all, gives an <see cref="ApiException" />.
        /// </summary>
        public static readonly ExceptionFactory DefaultExceptionFactory = (methodName, response) =>
        {
            var status = (int)response.StatusCode;
            if (status >= 400)
            {
                return new ApiException(status, string.Format("Error calling {0}: {1}", methodName, response.RawContent), response.RawContent, response.Headers)
                {
                    CorrelationId = response.CorrelationId
                };
            }
            if (status == 0)
            {
                return new ApiException(status, string.Format("Error calling {0}: {1}", methodName, response.ErrorText), response.ErrorText)
                {
                    CorrelationId = response.CorrelationId
                };
            }
            return null;
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="Configuration" /> class
        /// </summary>
        public Configuration()
        {
            BasePath = "http://localhost";
            Timeout = 100000;
            DateTimeFormat = "o";
            DefaultHeaders = new Dictionary<string, string>();
            ApiKey = new Dictionary<string, string>();
        }

        /// <summary>
        /// Gets or sets the base path of the API (scheme and host, no trailing slash)
        /// </summary>
        public virtual string BasePath { get; set; }

        /// <summary>
        /// Gets or sets the HTTP timeout in milliseconds
        /// </summary>
        public virtual int Timeout { get; set; }

        /// <summary>
        /// Gets or sets the format of the date and time values the client writes
        /// </summary>
        public virtual string DateTimeFormat { get; set; }

        /// <summary>
        /// Gets or sets the headers sent with every call
        /// </summary>
        public virtual IDictionary<string, string> DefaultHeaders { get; set; }

        /// <summary>
        /// Gets or sets the API keys, sent as headers named after the key
        /// </summary>
        public virtual IDictionary<string, string> ApiKey { get; set; }

        /// <summary>
        /// Adds or replaces an API key
        /// </summary>
        /// <param name="key">Header name of the key</param>
        /// <param name="value">Value of the key</param>
        public void AddApiKey(string key, string value)
        {
            ApiKey[key] = value;
        }
    }
}
