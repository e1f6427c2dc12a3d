/*
 * Runs each back-end job of the app through the service facades resolved from the started host,
 * against one in-process server replacement whose recorded state the tests read back. Most tests
 * first log on the demo account with LogOnDemo, then call a facade method and await the returned
 * request's Result(), then check either the response or what the server stored. The tests share
 * one server and one session, so assertions pick out their own entries with Last, Contains or
 * Single by id. Eventually polls the server state under a lock for work that reaches the server
 * after the awaited call has returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Communication.AppServer;
using Communication.Exceptions;
using Communication.Wellelor;
using Communication.Wellelor.Model;
using Communication.Wellelor.Request.Parameters;
using Communication.Wellelor.TrackRequest;
using MobileAPI.Api;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Wellelor.Tests.App
{
    /// <summary>
    /// The back-end jobs, each through the facade the started app resolves, against the one server
    /// replacement of this process (so each asserts what it added, not that it is alone).
    /// </summary>
    public class CommunicationJobTests
    {
        /// <summary>
        /// Shared paging option for every paged query below: pages of ten, capped at ten items,
        /// which the asserted lists fit within.
        /// </summary>
        private static readonly PaginatedListOption Page = new PaginatedListOption { PageSize = 10, MaxItem = 10 };

        /// <summary>
        /// Read on each access, so it always returns the state object the host's server currently
        /// holds; reads that may race the server's writes go through Eventually, which locks this
        /// object.
        /// </summary>
        private static WellelorBackEnd.ServerState State => AppHost.Server.State;

        /// <summary>
        /// Tests that need a logged-on session call this first; a successful logon also sets the
        /// token that IGetSession serves, as the first test checks.
        /// </summary>
        private static Task<Session> LogOnDemo() => AppHost.Get<ILogin>().LogOnUser("demo@example.com", "demo-password").Result();

        /// <summary>
        /// Re-evaluates the condition under a lock on the server state until it holds or 15000 ms
        /// pass, and fails with the message on timeout; used where the server records something
        /// asynchronously.
        /// </summary>
        private static void Eventually(Func<WellelorBackEnd.ServerState, bool> condition) =>
            Assert.True(SpinWait.SpinUntil(() => { lock (State) return condition(State); }, 15000), "the server did not get it in time");

        [Fact]
        public async Task LogOnWithPassword_WrongPasswordIsInvalidCredentials()
        {
            var login = AppHost.Get<ILogin>();

            // A refused logon surfaces as InvalidOperationException whose message begins with the
            // error type's name.
            var refused = await Assert.ThrowsAsync<InvalidOperationException>(() => login.LogOnUser("demo@example.com", "wrong").Result());
            // A good logon right after a refused one still succeeds, so the failure leaves nothing
            // that blocks the next attempt.
            var session = await LogOnDemo();

            Assert.StartsWith(nameof(ErrorType.InvalidCredentials), refused.Message);
            Assert.Equal(session.Token, AppHost.Get<IGetSession>().SessionToken);
            Assert.NotEmpty(session.ProfileCollection.Profiles);
        }

        [Fact]
        public async Task AgreementsMarketingAndPasswordReset()
        {
            await LogOnDemo();
            var login = AppHost.Get<ILogin>();
            var queries = AppHost.Get<IQueries>();

            // Three write jobs and then one read, each awaited, so the server state checked below
            // is already updated.
            await login.ApproveAgreements().Result();
            await login.SendMarketingPreferences(new[] { new MailingListInfo { MailingList = MailingListType.Newsletter, IsSubscribed = true } }).Result();
            await queries.WellelorOperatorResetPassword("demo@example.com").Result();
            var center = await queries.GetUserPreferenceCenterUri("wellelor://back").Result();

            var account = State.FindAccount("demo@example.com");
            Assert.True(account.AgreementsApproved);
            // Single also requires that exactly one mailing list entry is recorded for the
            // account, the newsletter set to true.
            Assert.True(account.MailingLists.Values.Single());
            Assert.Contains("demo@example.com", State.PasswordResets);
            Assert.False(string.IsNullOrEmpty(center.Data));
        }

        [Fact]
        public async Task GuestUpgradesLinksAnOperatorAndStartsATrial()
        {
            var login = AppHost.Get<ILogin>();
            // Starts a guest session; the upgrade, trial start and pairing below run on it in this
            // order.
            await login.LogOnGuestMode("guest-2").Result();

            await login.GuestUpgradeToUserPass("new@example.com", "secret").Result();
            var trial = await login.StartCyrodorTrial().Result();
            // The assert below expects pairing code 4711 to link the account to the op-telco
            // operator.
            var linked = await login.LinkProviderPairingCode("4711").Result();

            Assert.Equal("op-telco", linked.Account.ProviderId);
            Assert.NotNull(trial.TrialInfo);
            // The upgrade creates a server account under the new address.
            Assert.NotNull(State.FindAccount("new@example.com"));
        }

        [Fact]
        public async Task OperatorListAndLookup()
        {
            var queries = AppHost.Get<IQueries>();

            var list = await queries.GetProviderList(null).Result();
            var telco = await queries.GetProviderById("op-telco", null).Result();

            // The list must come back in exactly this order, with op-cyrodor as its only top
            // operator.
            Assert.Equal(new[] { "op-cyrodor", "op-telco" }, list.Providers.Select(p => p.Id));
            Assert.Equal(new[] { "op-cyrodor" }, list.TopProviderIds);
            Assert.Equal("Telco TV", telco.Name);
        }

        [Fact]
        public async Task ProfilesAreCreatedSelectedUpdatedAndDeleted()
        {
            await LogOnDemo();
            var profiles = AppHost.Get<IProfile>();

            // CreateProfile returns the whole profile list, and the new profile is taken as the
            // last one.
            var created = await profiles.CreateProfile().Result();
            var second = created.Profiles.Last().ProfileVersion;
            var selected = await profiles.SelectProfile(second).Result();
            Assert.Equal(second.ProfileId, selected.CurrentProfileVersion.ProfileId);
            var renamed = await profiles.UpdateProfile(second, "Kitchen").Result();
            Assert.Equal("Kitchen", renamed.Profiles.Single(p => p.ProfileVersion.ProfileId == second.ProfileId).Name);
            // The first profile is selected again before the last one is deleted, so the deleted
            // profile is not the current one.
            await profiles.SelectProfile(renamed.Profiles.First().ProfileVersion).Result();
            var left = await profiles.DeleteProfile(renamed.Profiles.Last().ProfileVersion).Result();
            // One fewer than after creation; for example, if creation left 3 profiles, 2 remain.
            Assert.Equal(created.Profiles.Count - 1, left.Profiles.Count);
        }

        [Fact]
        public async Task CatalogPagesSectionsChannelListsGenresAndSongs()
        {
            await LogOnDemo();
            var queries = AppHost.Get<IQueries>();

            // Reads the home page structure, one of its sections, the top channels, all genres and
            // one song; the asserts fix the seeded ids and their order.
            var home = await queries.GetPageStructure("home").Result();
            var section = await queries.GetItemSection("home", "sec-top").Result();
            var top = await queries.GetTopChannels(Page).Result();
            var genres = await queries.GetGenres(null).Result();
            var songs = await queries.GetSongs(new[] { "s-101-1" }, null).Result();

            Assert.Equal("Home", home.Label);
            Assert.Equal(new[] { "sec-banner", "sec-top", "sec-links" }, home.SectionList.Select(s => s.SectionID));
            Assert.Equal(new[] { "c-classic-rock", "c-smooth-jazz", "c-pop-hits" }, section.SectionItems.Select(i => i.Channel.Id));
            // Paged items carry their payload as Data, which is cast to Channel here.
            Assert.Equal(new[] { "c-classic-rock", "c-smooth-jazz", "c-pop-hits" }, top.Items.Select(i => ((Channel)i.Data).Id));
            Assert.Equal(new[] { "Rock", "Jazz", "Pop" }, genres.Genres.Select(g => g.Name));
            Assert.Equal("Highway Song", songs.Tracks.Single().Title);
        }

        [Fact]
        public async Task ChannelFilterByTags()
        {
            await LogOnDemo();
            var filter = AppHost.Get<ICommunicationChannelFilterQuery>();

            var categories = await filter.GetChannelFilterCategoryTags(null, ChannelFilterType.AllChannels).Result();
            var calm70s = await filter.GetFilteredChannels(new List<string> { "t-calm", "t-70s" }, Page, ChannelFilterType.AllChannels).Result();

            Assert.Equal(new[] { "Mood", "Era" }, categories.ChannelFilterCategories.Select(c => c.Name));
            // With both the calm and 70s tags, c-jazz-classics comes first, and it is the only
            // channel counted as matching every tag.
            Assert.Equal("c-jazz-classics", ((Channel)calm70s.PaginatedFilteredChannels.Items.First().Data).Id);
            Assert.Equal(1, calm70s.PerfectMatchCount);
        }

        [Fact]
        public async Task ChannelMixesAreCreatedEditedAndListed()
        {
            await LogOnDemo();
            var mixes = AppHost.Get<ICommunicationMixQuery>();

            // Creates a two-channel mix, then edits it by id: it is renamed to Late and one
            // channel is swapped.
            var mix = await mixes.CreateChannelMix("Evening", new List<string> { "c-smooth-jazz", "c-jazz-classics" }, null).Result();
            var edited = await mixes.EditChannelMix(mix.Mix.Id, "Late", new List<string> { "c-smooth-jazz", "c-classic-rock" }, null).Result();
            var all = await mixes.GetChannelMixes(null).Result();
            var channels = await mixes.GetChannelsByChannelMixId(mix.Mix.Id).Result();

            Assert.Equal("Late", edited.Mix.Name);
            Assert.Equal("Late", all.ChannelMixes.Single(m => m.Mix.Id == mix.Mix.Id).Mix.Name);
            // The mix's channels come back in the order the edit gave them.
            Assert.Equal(new[] { "c-smooth-jazz", "c-classic-rock" }, channels.Channels.Select(c => c.Id));
        }

        [Fact]
        public async Task SearchFindsChannelsByName()
        {
            await LogOnDemo();

            // Search is limited to the channel item type; results come as several paginated lists,
            // which are flattened below.
            var result = await AppHost.Get<IQueries>().GetSearchResult("rock", Page, new List<SearchItemType> { SearchItemType.Channel }, null).Result();

            var found = result.PaginatedLists.SelectMany(l => l.Items).Select(i => i.Data).OfType<Channel>().Select(c => c.Id);
            Assert.Equal(new[] { "c-classic-rock", "c-alt-rock" }, found);
        }

        [Fact]
        public async Task LikedChannelShowsInFavorites()
        {
            await LogOnDemo();
            var queries = AppHost.Get<IQueries>();

            // Both are queued at once; the Setlike sequence makes the read wait for the like.
            var like = queries.SetLikeStatus(LikeableType.Channel, "c-smooth-jazz", LikeStatus.Liked, null, false);
            var favorites = queries.GetFavorites(new[] { LikeableType.Channel }, LikeStatus.Liked, Page);

            // SetLikeStatus returns the channels it affected, here only the liked one.
            Assert.Equal("c-smooth-jazz", (await like.Result()).AffectedChannels.Channels.Single().Id);
            Assert.Contains("c-smooth-jazz", (await favorites.Result()).Items.Select(i => ((Channel)i.Data).Id));
        }

        [Fact]
        public async Task HistoryShowsATunedChannel()
        {
            await LogOnDemo();

            // Creating the track request and fetching its tracks tunes the channel, which the
            // history must then list first.
            using var request = AppHost.Get<ITrackRequestFactory>().CreateTrackRequest("c-alt-rock", AudioQuality.High, null, null);
            await request.GetTracks();
            var history = await AppHost.Get<IQueries>().GetProfileTuneHistory(Page, true, false, false).Result();

            Assert.Equal("c-alt-rock", ((Channel)history.Items.First().Data).Id);
        }

        [Fact]
        public async Task StoreAvailabilityProductsAccountAndReceipt()
        {
            await LogOnDemo();
            var queries = AppHost.Get<IQueries>();

            Assert.True((await queries.GetStoreAvailability().Result()).IsAvailable);
            var products = await queries.GetStoreAvailableProducts().Result();
            Assert.Equal("wellelor.premium.monthly", products.SubscriptionProducts.Single().ProductId);
            Assert.True(products.SubscriptionProducts.Single().IsTrial);
            Assert.NotNull((await queries.GetStoreAccount(StoreType.Recurly).Result()).Recurly.EditAccountUrl);

            // Validating a receipt whose purchase data is the monthly product id upgrades the
            // session's account to the Premium plan.
            var session = await AppHost.Get<ILogin>().ValidateReceipt(new StoreSubscriptionParameter { Platform = Platform.Android, PurchaseData = "wellelor.premium.monthly", Signature = "sig" }).Result();
            Assert.Equal(SubscriptionPlan.Premium, session.Account.SubscriptionPlan);
        }

        [Fact]
        public async Task NavigationAndPlayEventsReachTheServer()
        {
            var log = AppHost.Get<ILogQuery>();

            // The navigation event is logged before logon and the play event after it.
            await log.LogNavigationEvent(new[] { new LogItem { Source = "home", Destination = "player", Event = "tap", EventTime = DateTime.Now } }).Result();
            await LogOnDemo();
            await log.LogPlayEvents(new IPlayLogEvent[] { new SongPlayLogEvent { SongId = "s-101-1", TunedToken = "tt", DurationPlayed = 30 } }).Result();

            // The server records keep the wire field names, such as destination and song_id.
            Assert.Equal("player", State.NavigationEvents.Last().destination);
            Assert.Equal("s-101-1", State.PlayEvents.Last().song_id);
        }

        [Fact]
        public async Task TermsPrivacyAndContactUs()
        {
            var queries = AppHost.Get<IQueries>();

            // Terms are fetched before logon and privacy after it; both bodies are checked only
            // for a keyword.
            Assert.Contains("terms", (await queries.GetTermsAndConditions().Result()).Data);
            await LogOnDemo();
            Assert.Contains("privacy", (await queries.GetPrivacyPolicy().Result()).Data);
            var categories = await queries.GetContactUsCategories().Result();
            // Sends a message under the first category key, which the assert below fixes as
            // billing.
            await queries.ContactUs(categories.Categories.First().Key, "demo@example.com", "Demo", "Hello").Result();

            Assert.Equal(new[] { "billing", "playback" }, categories.Categories.Select(c => c.Key));
            Assert.Equal("Hello", State.ContactMessages.Last().user_comment);
        }

        [Fact]
        public async Task AFailedRequestKeepsItsErrorAndIsReportedToTheServer()
        {
            await LogOnDemo();

            // A failed request reports itself through the request manager to the app's error-report address.
            using var request = AppHost.Get<ITrackRequestFactory>().CreateTrackRequest("no-such-channel", AudioQuality.High, null, null);
            // GetTracks throws WellelorRequestException carrying the typed error; an
            // InvalidChannelError lists the rejected channel ids.
            var failure = await Assert.ThrowsAsync<WellelorRequestException>(() => request.GetTracks());

            Assert.Equal(new[] { "no-such-channel" }, Assert.IsType<InvalidChannelError>(failure.Error).ChannelIds);
            // The report arrives asynchronously, so Eventually polls for a MUSIC report whose JSON
            // mentions TuneStation.
            Eventually(state => state.ErrorReports.Any(r => r.Product == "MUSIC" && r.Json.Contains("TuneStation")));
        }

        [Fact]
        public async Task BatchLogApiSendsQueuedEvents()
        {
            await LogOnDemo();
            // Lowering CallFrequencyMillis to 100 makes the batch API's call queuer send queued
            // events sooner, well within Eventually's timeout.
            var api = AppHost.Get<IAppServerFactory>().GetApi<BatchLogDataLakeApi, BatchLogDataLakeApi>();
            api.CallQueuer.CallFrequencyMillis = 100;

            api.LogEvent("tune", new JObject { ["channelId"] = "c-classic-rock" });

            Eventually(state => state.BatchLogEvents.Count > 0);
            // Each recorded entry is raw JSON: eventType, a non-empty sessionInfo.suid, and a
            // document that holds the logged payload.
            var sent = JObject.Parse(State.BatchLogEvents.Last());
            Assert.Equal("tune", (string)sent["eventType"]);
            Assert.False(string.IsNullOrEmpty((string)sent["sessionInfo"]["suid"]));
            Assert.Equal("c-classic-rock", (string)sent["document"]["channelId"]);
        }
    }
}
