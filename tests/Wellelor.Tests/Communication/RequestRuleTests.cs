/*
 * Runs the communication layer against an in-process host and checks the request manager's rules:
 * queued calls in one sequence fail together, sessions are refreshed when they expire locally or
 * on the server, and every request type has a parser. Each test starts its own host, and most log
 * on the demo user before querying. The shared "Communication" collection keeps these tests from
 * running in parallel with each other.
 */
using System.Linq;
using System.Threading.Tasks;
using Communication.Wellelor;
using Communication.Wellelor.Model;
using Communication.Wellelor.Request;
using Communication.Wellelor.Request.Parameters;
using Xunit;

namespace Wellelor.Tests.Communication
{
    /// <summary>The request manager's rules the jobs rest on: sequencing, session refresh and retry, a parser per request.</summary>
    [Collection("Communication")]
    public class RequestRuleTests
    {
        static readonly PaginatedListOption Page = new PaginatedListOption { PageSize = 10 };

        [Fact]
        public async Task AFailureInTheSessionSequenceFailsWhatIsQueuedBehindIt_ButNotInTheLikeSequence()
        {
            await using var host = await CommunicationHost.StartAsync();
            var login = host.Get<ILogin>();

            // Both logons are queued without awaiting, so the right password sits behind the wrong
            // one in the session sequence and fails with it as InvalidCredentials.
            var wrong = login.LogOnUser("demo@example.com", "wrong");
            var right = login.LogOnUser("demo@example.com", "demo-password");
            Assert.Equal(ErrorType.InvalidCredentials, (await right.Failure()).ErrorType);
            await wrong.Failure();
            await host.LogOnDemoAsync();

            var queries = host.Get<IQueries>();
            // The failing like and the favorites query are issued back to back; favorites still
            // succeeds, and is empty because the like was never stored.
            var badLike = queries.SetLikeStatus(LikeableType.Channel, "no-such-channel", LikeStatus.Liked, null, false);
            var favorites = queries.GetFavorites(new[] { LikeableType.Channel }, LikeStatus.Liked, Page);
            Assert.Equal(ErrorType.InvalidChannelId, (await badLike.Failure()).ErrorType);
            Assert.Empty((await favorites.Result()).Items);
        }

        [Fact]
        public async Task AnExpiredSessionIsRefreshedBeforeTheNextCall_LogOffEndsIt()
        {
            // A 1500 ms session with a 1600 ms wait puts the client past expiry, so GetGenres must
            // refresh the session before it is sent.
            await using var host = await CommunicationHost.StartAsync(sessionDurationMs: 1500);
            var first = await host.LogOnDemoAsync();
            await Task.Delay(1600);

            await host.Get<IQueries>().GetGenres(null).Result();
            var getSession = host.Get<IGetSession>();
            var refreshed = getSession.SessionToken;
            Assert.NotEqual(first.Token, refreshed);

            await host.Get<ILogin>().LogOff().Result();
            Assert.False(getSession.IsSessionValid);
            // LogOff removes the refreshed token from the server's session table as well as
            // invalidating it locally.
            Assert.False(host.Server.State.Sessions.ContainsKey(refreshed));
        }

        [Fact]
        public async Task ASessionEndedOnTheServerIsRefreshedAndTheRequestRetried()
        {
            await using var host = await CommunicationHost.StartAsync();
            var first = await host.LogOnDemoAsync();
            lock (host.Server.State)
                host.Server.State.Sessions[first.Token].Expiry = System.DateTime.UtcNow.AddSeconds(-1);

            var genres = await host.Get<IQueries>().GetGenres(null).Result();

            Assert.NotEmpty(genres.Genres);
            Assert.NotEqual(first.Token, host.Get<IGetSession>().SessionToken);
        }

        [Fact]
        public async Task EveryRequestHasAParser()
        {
            await using var host = await CommunicationHost.StartAsync();
            var factory = host.Get<IParserFactory>();

            var requests = typeof(BaseRequest).Assembly.GetTypes().Where(t => !t.IsAbstract && typeof(BaseRequest).IsAssignableFrom(t)).ToList();

            // Counts every concrete BaseRequest subtype; adding or removing a request changes the
            // 80 and must come with a parser.
            Assert.Equal(80, requests.Count);
            Assert.All(requests, t => Assert.NotNull(factory.CreateParser(t)));
        }
    }
}
