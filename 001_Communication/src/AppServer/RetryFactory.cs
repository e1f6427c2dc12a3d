/*
 * Builds Polly retry policies. Batch policies wait exponentially with a cap and derive their retry
 * count from a total time budget. The mobile API policy retries exceptions and status 0 responses
 * a fixed number of times. The logger policy retries most exceptions but retries HTTP response
 * exceptions only on timeouts.
 */
using MobileAPI.Client;
using Communication.Exceptions;
using Polly;
using RestSharp;
using System;
using System.Net;

namespace Communication.AppServer
{
    public class RetryFactory
    {
        #region Fields
        /// <summary>
        /// Base wait 2000 ms, total budget 10 minutes, and a 120000 ms cap on each wait.
        /// </summary>
        public static readonly int DEFAULT_QUEUER_RETRY_TIME_MILLIS = (int)TimeSpan.FromSeconds(2d).TotalMilliseconds;
        public static readonly TimeSpan DEFAULT_TIMEOUT_ON_BATCH_RETRY = TimeSpan.FromMinutes(10);
        public static readonly int MAX_QUEUER_RETRY_TIME_MILLIS = (int)TimeSpan.FromMinutes(2).TotalMilliseconds;
        /// <summary>
        /// Static initializers run in textual order, so this must stay below the three fields it
        /// reads.
        /// </summary>
        public static AsyncPolicy DefaultBatchRetryPolicy = CreateBatchRetryPolicy(DEFAULT_TIMEOUT_ON_BATCH_RETRY, ComputeExponentialWaitWithMaxTime(DEFAULT_QUEUER_RETRY_TIME_MILLIS, MAX_QUEUER_RETRY_TIME_MILLIS));
        #endregion

        #region Methods
        public static Func<int, TimeSpan> ComputeExponentialWaitWithMaxTime(int baseTimeInMillis, int maxTimePerRetryInMillis)
        {
            // Polly numbers retries from 1, so the first wait is twice the base; for example, base
            // 2000 and cap 120000 give 4000, 8000, …, 64000, then 120000.
            return retryAttempt => TimeSpan.FromMilliseconds(Math.Min(baseTimeInMillis * Math.Pow(2, retryAttempt), maxTimePerRetryInMillis));
        }

        public static AsyncPolicy CreateBatchRetryPolicy(TimeSpan timeOutForBatchRetry, Func<int, TimeSpan> timeComputingFunction)
        {
            return Policy
                .Handle<Exception>()
                .WaitAndRetryAsync(ComputeNbOfRetry(timeOutForBatchRetry, timeComputingFunction), timeComputingFunction);
        }

        public static AsyncPolicy CreateBatchRetryPolicy(TimeSpan timeOutForBatchRetry, Func<int, TimeSpan> timeComputingFunction, Action<Exception, TimeSpan, int, Context> onRetryFunction)
        {
            return Policy
                .Handle<Exception>()
                .WaitAndRetryAsync(ComputeNbOfRetry(timeOutForBatchRetry, timeComputingFunction), timeComputingFunction, onRetryFunction);
        }

        public static Func<int, TimeSpan> CreateExponentialRetryFunction(int baseTimeInMillis)
        {
            return retryAttempt => TimeSpan.FromMilliseconds(baseTimeInMillis * Math.Pow(2, retryAttempt));
        }

        /// <summary>
        /// Four retries waiting 100·2^n ms: 200, 400, 800 and 1600 ms.
        /// </summary>
        public static AsyncPolicy<RestResponse> CreateMobileApiRetryPolicy()
        {
            int maxNoNetworkReTry = 4;

            return Policy
                .Handle<Exception>() // Gérer les exceptions
                .OrResult((RestResponse result) =>
                {
                    return result.StatusCode == 0; // Gérer un code d'état spécifique
                })
                .WaitAndRetryAsync(maxNoNetworkReTry,
                                   CreateExponentialRetryFunction(100));
        }

        /// <summary>
        /// Three retries waiting 400, 800 and 1600 ms. Any SimpleHttpResponseException other than a
        /// 408 fails at once.
        /// </summary>
        public static AsyncPolicy CreatePhoenixLoggerRetryPolicy()
        {
            int maxNoNetworkReTry = 3;

            return  Policy
                .Handle<Exception>(exception => !(exception is SimpleHttpResponseException)) // Handle all exception except the SimpleHttpResponseException
                .Or<SimpleHttpResponseException>(exception => (int)exception.StatusCode == (int)HttpStatusCode.RequestTimeout) // Handle the exception when http timeout
                .WaitAndRetryAsync(maxNoNetworkReTry,
                                   CreateExponentialRetryFunction(200));
        }
        #endregion

        #region Private
        /// <summary>
        /// Adds the waits for attempts 1, 2, … until their sum reaches maxTime, then returns the
        /// count plus one. With the defaults (4, 8, 16, 32, 64, then 120 s each), the sum passes
        /// 600 s at 604 s after nine attempts, so the result is 10. A zero budget returns 1.
        /// </summary>
        static int ComputeNbOfRetry(TimeSpan maxTime, Func<int, TimeSpan> timeComputerPerAttempt)
        {
            TimeSpan currentTime = TimeSpan.Zero;
            int nbOfRetry = 1;
            while (currentTime < maxTime)
            {
                currentTime = currentTime.Add(timeComputerPerAttempt(nbOfRetry));
                nbOfRetry++;
            }

            return nbOfRetry;
        }
        #endregion
    }
}
