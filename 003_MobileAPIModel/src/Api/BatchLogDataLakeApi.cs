using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using MobileAPI.Additions;
using MobileAPI.Client;
using MobileAPI.Model;
using Newtonsoft.Json.Linq;

namespace MobileAPI.Api
{
    /// <summary>
    /// Sends data-lake events in batches (POST /api/BatchLogDataLake)
    /// </summary>
    public partial class BatchLogDataLakeApi : IApiAccessor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BatchLogDataLakeApi"/> class
        /// with the configuration current in <see cref="GlobalConfiguration.Instance" />.
        /// </summary>
        public BatchLogDataLakeApi()
        {
            this.Configuration = GlobalConfiguration.Instance;
            this.Client = new ApiClient(this.Configuration.BasePath);
            this.ExceptionFactory = MobileAPI.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        public MobileAPI.Client.Configuration Configuration { get; set; }

        /// <summary>
        /// The client for the calls of this accessor
        /// </summary>
        public ApiClient Client { get; set; }

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public ExceptionFactory ExceptionFactory { get; set; }

        /// <summary>
        /// Gives the session an event is logged in
        /// </summary>
        public Func<SessionInfo> GetSessionInfo { get; set; }

        /// <summary>
        /// Gives the network an event is logged on
        /// </summary>
        public Func<ConnectionType> GetConnectionType { get; set; }

        /// <summary>
        /// The queue that sends the logged events in batches
        /// </summary>
        public CallQueuer<EventData> CallQueuer { get; set; }

        /// <summary>
        /// Queues an event with the current session, time, UTC offset and connection type
        /// </summary>
        /// <param name="eventType">Type of the event</param>
        /// <param name="document">Content of the event</param>
        public void LogEvent(string eventType, JObject document)
        {
            var now = DateTimeOffset.Now;
            var eventData = new EventData(GetSessionInfo?.Invoke(),
                                          eventType,
                                          now.ToString(this.Configuration.DateTimeFormat, CultureInfo.InvariantCulture),
                                          now.ToString("zzz", CultureInfo.InvariantCulture),
                                          GetConnectionType?.Invoke(),
                                          document);
            this.CallQueuer.AddToQueue(eventData, null);
        }

        /// <summary>
        /// Sends one batch of events
        /// </summary>
        /// <exception cref="ApiException">Thrown when the exception factory maps the answer to an error</exception>
        /// <param name="body">The batch</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse</returns>
        public async Task<ApiResponse<object>> ApiBatchLogDataLakePostWithHttpInfoAsync(BatchLogData body, CancellationToken cancellationToken = default)
        {
            var localVarResponse = await this.Client.PostAsync<object>("/api/BatchLogDataLake", body, this.Configuration, cancellationToken).ConfigureAwait(false);

            if (this.ExceptionFactory != null)
            {
                Exception _exception = this.ExceptionFactory("ApiBatchLogDataLakePost", localVarResponse);
                if (_exception != null)
                {
                    throw _exception;
                }
            }

            return localVarResponse;
        }
    }
}
