/*
 * Checks that HttpClientFactory applies a setup registered for one type only to clients for that
 * type. It also checks that a reusable holder's ReplaceClient swaps out only the client it
 * currently holds.
 */
using System;
using System.Collections.Immutable;
using System.Linq;
using Cyrodor.UI.Network;
using Xunit;

namespace Wellelor.Tests.UI
{
    public class NetworkTests
    {
        [Fact]
        public void ClientsForATypeGetItsSetupAndTheHolderReplacesOnlyTheCurrentClient()
        {
            var factory = new HttpClientFactory();
            factory.SetupClient<NetworkTests>(new DefaultHttpClientSetup("http://127.0.0.1:5005/api/")
            {
                Timeout = TimeSpan.FromSeconds(7),
                DefaultHeaders = ImmutableDictionary<string, string>.Empty.Add("apikey", "k")
            });

            using var holder = factory.CreateReusableHolder<NetworkTests>();
            var client = holder.GetHttpClient();
            Assert.Equal(new Uri("http://127.0.0.1:5005/api/"), client.BaseAddress);
            Assert.Equal(TimeSpan.FromSeconds(7), client.Timeout);
            Assert.Equal("k", client.DefaultRequestHeaders.GetValues("apikey").Single());
            // No setup was registered for string, so its client has no base address.
            Assert.Null(factory.CreateHttpClient<string>().BaseAddress);

            holder.ReplaceClient(client);
            var replacement = holder.GetHttpClient();
            // The old client is no longer current, so this second call is ignored and the
            // replacement stays.
            holder.ReplaceClient(client);
            Assert.NotSame(client, replacement);
            Assert.Same(replacement, holder.GetHttpClient());
            // The replacement is built from the same setup, so it keeps the default headers.
            Assert.Equal("k", replacement.DefaultRequestHeaders.GetValues("apikey").Single());
        }
    }
}
