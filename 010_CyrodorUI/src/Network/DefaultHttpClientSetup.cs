using System;
using System.Collections.Immutable;

namespace Cyrodor.UI.Network
{
    /// <summary>
    /// Settings applied to each HttpClient made for a type: base address, timeout and headers sent
    /// with every request.
    /// </summary>
    public class DefaultHttpClientSetup
    {
        public DefaultHttpClientSetup()
        {
        }

        public DefaultHttpClientSetup(string baseUrl)
        {
            BaseUrl = baseUrl;
        }

        public string BaseUrl { get; }

        public TimeSpan Timeout { get; set; } = TimeSpan.FromSeconds(100);

        public ImmutableDictionary<string, string> DefaultHeaders { get; set; } = ImmutableDictionary<string, string>.Empty;
    }
}
