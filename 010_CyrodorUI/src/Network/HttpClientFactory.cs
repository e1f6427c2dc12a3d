/*
 * Creates a new HttpClient on every call and, for a type key T, applies whatever
 * DefaultHttpClientSetup was last stored under typeof(T). SetupClient writes into a dictionary and
 * CreateHttpClient<T> reads from it. Both take a lock on that dictionary, so registration and
 * lookup can run on different threads. CreateReusableHolder gives the generic creator to a holder,
 * so the holder builds every client it makes through the same setup lookup.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace Cyrodor.UI.Network
{
    /// <summary>
    /// Makes HttpClients; a client made for T gets the setup registered for T.
    /// </summary>
    public class HttpClientFactory : IHttpClientFactory
    {
        public HttpClient CreateHttpClient()
        {
            // Nothing is cached or shared here; each call builds an independent client with
            // HttpClient defaults.
            return new HttpClient();
        }

        public HttpClient CreateHttpClient<T>()
        {
            DefaultHttpClientSetup setup;
            lock (setups)
            {
                // TryGetValue leaves setup null when T was never registered, and the client then
                // keeps its defaults.
                setups.TryGetValue(typeof(T), out setup);
            }
            HttpClient client = CreateHttpClient();
            if (setup != null)
            {
                // A null or empty BaseUrl leaves BaseAddress unset, so requests on that client
                // need absolute URIs.
                if (!string.IsNullOrEmpty(setup.BaseUrl))
                {
                    client.BaseAddress = new Uri(setup.BaseUrl);
                }
                client.Timeout = setup.Timeout;
                foreach (var header in setup.DefaultHeaders)
                {
                    // TryAddWithoutValidation skips format checks on the value and returns false
                    // instead of throwing when a header cannot be added.
                    client.DefaultRequestHeaders.TryAddWithoutValidation(header.Key, header.Value);
                }
            }
            return client;
        }

        public IHttpClientReusableHolder CreateReusableHolder<T>()
        {
            // The method group is passed rather than a finished client, so each client the holder
            // makes reads the setup registered at that moment.
            return new HttpClientReusableHolder(CreateHttpClient<T>);
        }

        public void SetupClient<T>(DefaultHttpClientSetup setting)
        {
            lock (setups)
            {
                // The indexer replaces an earlier setup for the same T, where Add would throw.
                setups[typeof(T)] = setting;
            }
        }

        private readonly Dictionary<Type, DefaultHttpClientSetup> setups = new Dictionary<Type, DefaultHttpClientSetup>();
    }
}
