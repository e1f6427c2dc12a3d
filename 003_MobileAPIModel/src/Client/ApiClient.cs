/*
 * Each POST runs along one path. PostAsync builds the request, ExecAsync adds headers and the JSON
 * body, then sends the request through a RestClient created for this call alone, under the retry
 * policy when one is set. ToApiResponse folds the outcome into an ApiResponse carrying headers,
 * typed data, raw content, error text, exception and correlation id. Failures, including JSON
 * errors, are returned inside the ApiResponse rather than thrown from the conversion.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Polly;
using RestSharp;

namespace MobileAPI.Client
{
    /// <summary>
    /// Sends the calls of the API accessors over RestSharp: JSON bodies through Newtonsoft.Json,
    /// the configuration's default headers and API keys, a new correlation id per call, and the
    /// <see cref="RetryConfiguration.AsyncRetryPolicy" /> when one is set.
    /// </summary>
    public partial class ApiClient
    {
        /// <summary>
        /// Also copied onto the returned ApiResponse, so a caller can match its result to the id
        /// that was sent.
        /// </summary>
        private const string CorrelationIdHeader = "correlation-id";

        // The models name their JSON members with DataMember attributes; these names are kept.
        private static readonly JsonSerializerSettings SerializerSettings = new JsonSerializerSettings
        {
            ConstructorHandling = ConstructorHandling.AllowNonPublicDefaultConstructor,
            ContractResolver = new DefaultContractResolver
            {
                NamingStrategy = new CamelCaseNamingStrategy { OverrideSpecifiedNames = false }
            }
        };

        /// <summary>
        /// Every per-call RestClient is created with this base URL, and request paths are resolved
        /// against it.
        /// </summary>
        private readonly string _baseUrl;

        /// <summary>
        /// Initializes a new instance of the <see cref="ApiClient" /> for a base path
        /// </summary>
        public ApiClient(string basePath)
        {
            _baseUrl = basePath;
        }

        /// <summary>
        /// Sends a POST with the body as JSON and reads the answer as T
        /// </summary>
        public Task<ApiResponse<T>> PostAsync<T>(string path, object body, Configuration configuration, CancellationToken cancellationToken = default)
        {
            return ExecAsync<T>(new RestRequest(path, Method.Post), body, configuration, cancellationToken);
        }

        private async Task<ApiResponse<T>> ExecAsync<T>(RestRequest request, object body, Configuration configuration, CancellationToken cancellationToken)
        {
            // One id per call. Retries under the policy send the same request, so they carry the
            // same id.
            var correlationId = Guid.NewGuid().ToString();
            foreach (var header in configuration.DefaultHeaders)
            {
                request.AddHeader(header.Key, header.Value);
            }
            // API keys are sent as plain request headers, added after the default headers.
            foreach (var apiKey in configuration.ApiKey)
            {
                request.AddHeader(apiKey.Key, apiKey.Value);
            }
            request.AddHeader(CorrelationIdHeader, correlationId);
            request.AddHeader("Accept", "application/json");
            // A null body sends the POST with no content.
            if (body != null)
            {
                request.AddStringBody(JsonConvert.SerializeObject(body, SerializerSettings), ContentType.Json);
            }

            // Configuration.Timeout is read as milliseconds, so a value of 100000 gives 100
            // seconds per attempt.
            var options = new RestClientOptions(_baseUrl)
            {
                Timeout = TimeSpan.FromMilliseconds(configuration.Timeout)
            };
            RestResponse response;
            // The client lives only for this call and is disposed once the response has been read.
            using (var client = new RestClient(options))
            {
                var policy = RetryConfiguration.AsyncRetryPolicy;
                if (policy != null)
                {
                    // ExecuteAndCaptureAsync returns the outcome instead of throwing on failure.
                    var policyResult = await policy.ExecuteAndCaptureAsync(ct => client.ExecuteAsync(request, ct), cancellationToken).ConfigureAwait(false);
                    // On success the result is used. On failure the last result the policy handled
                    // is used, and if the policy failed on an exception instead, a response is
                    // made that carries that final exception and its message.
                    response = policyResult.Outcome == OutcomeType.Successful
                        ? policyResult.Result
                        : policyResult.FinalHandledResult ?? new RestResponse(request) { ErrorException = policyResult.FinalException, ErrorMessage = policyResult.FinalException?.Message };
                }
                else
                {
                    // With no policy there is exactly one attempt.
                    response = await client.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
                }
            }
            return ToApiResponse<T>(response, correlationId);
        }

        private static ApiResponse<T> ToApiResponse<T>(RestResponse response, string correlationId)
        {
            // Response headers and content headers go into one multimap, with each value turned to
            // a string.
            var headers = new Multimap<string, string>();
            if (response.Headers != null)
            {
                foreach (var header in response.Headers)
                {
                    headers.Add(header.Name, header.Value?.ToString());
                }
            }
            if (response.ContentHeaders != null)
            {
                foreach (var header in response.ContentHeaders)
                {
                    headers.Add(header.Name, header.Value?.ToString());
                }
            }

            T data = default;
            var exception = response.ErrorException;
            // Only a successful response with content is deserialized. A 404 with a body leaves
            // Data at default, but the raw Content is still returned.
            if (response.IsSuccessful && !string.IsNullOrEmpty(response.Content))
            {
                try
                {
                    data = JsonConvert.DeserializeObject<T>(response.Content, SerializerSettings);
                }
                catch (JsonException e)
                {
                    // A JSON failure is recorded as the response's Exception and Data stays
                    // default, so the caller decides what to do.
                    exception = e;
                }
            }

            // ErrorText carries the transport error message, which is filled for the synthetic
            // response built after a failed retry.
            return new ApiResponse<T>(response.StatusCode, headers, data, response.Content)
            {
                ErrorText = response.ErrorMessage,
                Exception = exception,
                CorrelationId = correlationId
            };
        }
    }
}
