using System.Net.Http;

namespace Cyrodor.UI.Network
{
    /// <summary>
    /// SetupClient&lt;T&gt; registers settings that CreateHttpClient&lt;T&gt; applies to clients
    /// made for T.
    /// </summary>
    public interface IHttpClientFactory
    {
        HttpClient CreateHttpClient();
        HttpClient CreateHttpClient<T>();
        /// <summary>
        /// The holder keeps one client for T and can swap it through ReplaceClient.
        /// </summary>
        IHttpClientReusableHolder CreateReusableHolder<T>();

        /// <summary>
        /// Setup HttpClient to use for a used class. It enables for example to set a particular token to a type
        /// </summary>
        /// <param name="setting"></param>
        void SetupClient<T>(DefaultHttpClientSetup setting);
    }
}
