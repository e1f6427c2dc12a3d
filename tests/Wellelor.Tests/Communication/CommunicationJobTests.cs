using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Communication.AppServer;
using Communication.ErrorLogger;
using Communication.ErrorLogger.ErrorLogs;
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Communication.Wellelor;
using Communication.Wellelor.Model;
using Communication.Wellelor.Request.Parameters;
using Communication.Wellelor.TrackRequest;
using MobileAPI.Api;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Wellelor.Tests.Communication
{
    /// <summary>One test per back-end job, each through the facades the app resolves.</summary>
    [Collection("Communication")]
    public class CommunicationJobTests
    {
        static readonly PaginatedListOption Page = new PaginatedListOption { PageSize = 10, MaxItem = 10 };

        [Fact]
        public async Task LogOnWithPasswordGuestAndDevice_WrongPasswordIsInvalidCredentials()
        {
            await using var host = await CommunicationHost.StartAsync();
            var login = host.Get<ILogin>();

            var session = await host.LogOnDemoAsync();
            Assert.Equal(session.Token, host.Get<IGetSession>().SessionToken);
            Assert.True(host.Get<IGetSession>().IsSessionValid);
            Assert.NotEmpty(session.ProfileCollection.Profiles);
            Assert.NotNull((await login.LogOnGuestMode("guest-1").Result()).Token);
            Assert.NotNull((await login.LogOnUserDevice().Result()).Token);

            var error = await login.LogOnUser("demo@example.com", "wrong").Failure();
            Assert.Equal(ErrorType.InvalidCredentials, error.ErrorType);
        }

        [Fact]
        public async Task ExpiredSessionIsRefreshedBeforeTheNextCall_LogOffEndsIt()
        {
            await using var host = await CommunicationHost.StartAsync(sessionDurationMs: 1500);
            var first = await host.LogOnDemoAsync();
            await Task.Delay(1600);

            await host.Get<IQueries>().GetGenres(null).Result();
            var getSession = host.Get<IGetSession>();
            var refreshed = getSession.SessionToken;
            Assert.NotEqual(first.Token, refreshed);

            await host.Get<ILogin>().LogOff().Result();
            Assert.False(getSession.IsSessionValid);
            Assert.False(host.Server.State.Sessions.ContainsKey(refreshed));
        }

        [Fact]
        public async Task AgreementsMarketingAndPasswordReset()
        {
            await using var host = await CommunicationHost.StartAsync();
            await host.LogOnDemoAsync();
            var login = host.Get<ILogin>();
            var queries = host.Get<IQueries>();

            await login.ApproveAgreements().Result();
            await login.SendMarketingPreferences(new[] { new MailingListInfo { MailingList = MailingListType.Newsletter, IsSubscribed = true } }).Result();
            await queries.WellelorOperatorResetPassword("demo@example.com").Result();
            var center = await queries.GetUserPreferenceCenterUri("wellelor://back").Result();

            var account = host.Server.State.FindAccount("demo@example.com");
            Assert.True(account.AgreementsApproved);
            Assert.True(account.MailingLists.Values.Single());
            Assert.Contains("demo@example.com", host.Server.State.PasswordResets);
            Assert.False(string.IsNullOrEmpty(center.Data));
        }

        [Fact]
        public async Task GuestUpgradesLinksAnOperatorAndStartsATrial()
        {
            await using var host = await CommunicationHost.StartAsync();
            var login = host.Get<ILogin>();
            await login.LogOnGuestMode("guest-2").Result();

            await login.GuestUpgradeToUserPass("new@example.com", "secret").Result();
            var trial = await login.StartCyrodorTrial().Result();
            var linked = await login.LinkProviderPairingCode("4711").Result();

            Assert.Equal("op-telco", linked.Account.ProviderId);
            Assert.NotNull(trial.TrialInfo);
            Assert.NotNull(host.Server.State.FindAccount("new@example.com"));
        }

        [Fact]
        public async Task OperatorListAndLookup()
        {
            await using var host = await CommunicationHost.StartAsync();
            var queries = host.Get<IQueries>();

            var list = await queries.GetProviderList(null).Result();
            var telco = await queries.GetProviderById("op-telco", null).Result();

            Assert.Equal(new[] { "op-cyrodor", "op-telco" }, list.Providers.Select(p => p.Id));
            Assert.Equal(new[] { "op-cyrodor" }, list.TopProviderIds);
            Assert.Equal("Telco TV", telco.Name);
        }

        [Fact]
        public async Task ProfilesAreCreatedSelectedUpdatedAndDeleted()
        {
            await using var host = await CommunicationHost.StartAsync();
            await host.LogOnDemoAsync();
            var profiles = host.Get<IProfile>();

            var created = await profiles.CreateProfile().Result();
            Assert.Equal(2, created.Profiles.Count);
            var second = created.Profiles.Last().ProfileVersion;
            var selected = await profiles.SelectProfile(second).Result();
            Assert.Equal(second.ProfileId, selected.CurrentProfileVersion.ProfileId);
            var renamed = await profiles.UpdateProfile(second, "Kitchen").Result();
            Assert.Equal("Kitchen", renamed.Profiles.Single(p => p.ProfileVersion.ProfileId == second.ProfileId).Name);
            var first = renamed.Profiles.First().ProfileVersion;
            await profiles.SelectProfile(first).Result();
            var left = await profiles.DeleteProfile(renamed.Profiles.Last().ProfileVersion).Result();
            Assert.Single(left.Profiles);
        }

        [Fact]
        public async Task CatalogPagesSectionsChannelListsGenresAndSongs()
        {
            await using var host = await CommunicationHost.StartAsync();
            await host.LogOnDemoAsync();
            var queries = host.Get<IQueries>();

            var home = await queries.GetPageStructure("home").Result();
            var section = await queries.GetItemSection("home", "sec-top").Result();
            var top = await queries.GetTopChannels(Page).Result();
            var genres = await queries.GetGenres(null).Result();
            var songs = await queries.GetSongs(new[] { "s-101-1" }, null).Result();

            Assert.Equal("Home", home.Label);
            Assert.Equal(new[] { "sec-banner", "sec-top", "sec-links" }, home.SectionList.Select(s => s.SectionID));
            Assert.Equal(new[] { "c-classic-rock", "c-smooth-jazz", "c-pop-hits" }, section.SectionItems.Select(i => i.Channel.Id));
            Assert.Equal(new[] { "c-classic-rock", "c-smooth-jazz", "c-pop-hits" }, top.Items.Select(i => ((Channel)i.Data).Id));
            Assert.Equal(new[] { "Rock", "Jazz", "Pop" }, genres.Genres.Select(g => g.Name));
            Assert.Equal("Highway Song", songs.Tracks.Single().Title);
        }

        [Fact]
        public async Task ChannelFilterByTags()
        {
            await using var host = await CommunicationHost.StartAsync();
            await host.LogOnDemoAsync();
            var filter = host.Get<ICommunicationChannelFilterQuery>();

            var categories = await filter.GetChannelFilterCategoryTags(null, ChannelFilterType.AllChannels).Result();
            var calm70s = await filter.GetFilteredChannels(new List<string> { "t-calm", "t-70s" }, Page, ChannelFilterType.AllChannels).Result();

            Assert.Equal(new[] { "Mood", "Era" }, categories.ChannelFilterCategories.Select(c => c.Name));
            Assert.Equal("c-jazz-classics", ((Channel)calm70s.PaginatedFilteredChannels.Items.First().Data).Id);
            Assert.Equal(1, calm70s.PerfectMatchCount);
        }

        [Fact]
        public async Task ChannelMixesAreCreatedEditedAndListed()
        {
            await using var host = await CommunicationHost.StartAsync();
            await host.LogOnDemoAsync();
            var mixes = host.Get<ICommunicationMixQuery>();

            var mix = await mixes.CreateChannelMix("Evening", new List<string> { "c-smooth-jazz", "c-jazz-classics" }, null).Result();
            var edited = await mixes.EditChannelMix(mix.Mix.Id, "Late", new List<string> { "c-smooth-jazz", "c-classic-rock" }, null).Result();
            var all = await mixes.GetChannelMixes(null).Result();
            var channels = await mixes.GetChannelsByChannelMixId(mix.Mix.Id).Result();

            Assert.Equal("Late", edited.Mix.Name);
            Assert.Equal("Late", all.ChannelMixes.Single().Mix.Name);
            Assert.Equal(new[] { "c-smooth-jazz", "c-classic-rock" }, channels.Channels.Select(c => c.Id));
        }

        [Fact]
        public async Task SearchFindsChannelsByName()
        {
            await using var host = await CommunicationHost.StartAsync();
            await host.LogOnDemoAsync();

            var result = await host.Get<IQueries>().GetSearchResult("rock", Page, new List<SearchItemType> { SearchItemType.Channel }, null).Result();

            var found = result.PaginatedLists.SelectMany(l => l.Items).Select(i => i.Data).OfType<Channel>().Select(c => c.Id);
            Assert.Equal(new[] { "c-classic-rock", "c-alt-rock" }, found);
        }

        [Fact]
        public async Task LikedChannelShowsInFavorites()
        {
            await using var host = await CommunicationHost.StartAsync();
            await host.LogOnDemoAsync();
            var queries = host.Get<IQueries>();

            // Both are queued at once; the Setlike sequence makes the read wait for the like.
            var like = queries.SetLikeStatus(LikeableType.Channel, "c-smooth-jazz", LikeStatus.Liked, null, false);
            var favorites = queries.GetFavorites(new[] { LikeableType.Channel }, LikeStatus.Liked, Page);

            Assert.Equal("c-smooth-jazz", (await like.Result()).AffectedChannels.Channels.Single().Id);
            Assert.Equal("c-smooth-jazz", ((Channel)(await favorites.Result()).Items.Single().Data).Id);
        }

        [Fact]
        public async Task HistoryShowsATunedChannel()
        {
            await using var host = await CommunicationHost.StartAsync();
            await host.LogOnDemoAsync();

            using var request = host.Get<ITrackRequestFactory>().CreateTrackRequest("c-alt-rock", AudioQuality.High, null, null);
            await request.GetTracks();
            var history = await host.Get<IQueries>().GetProfileTuneHistory(Page, true, false, false).Result();

            Assert.Equal("c-alt-rock", ((Channel)history.Items.First().Data).Id);
        }

        [Fact]
        public async Task TuningGivesTracksThenTheNextOnes_WithSkipsLeft()
        {
            await using var host = await CommunicationHost.StartAsync();
            await host.LogOnDemoAsync();

            using var request = host.Get<ITrackRequestFactory>().CreateTrackRequest("c-classic-rock", AudioQuality.High, null, null);
            var tuned = await request.GetTracks();
            var next = await request.GetTracks();

            Assert.Equal(new[] { "s-101-1", "s-101-2", "s-101-3" }, tuned.TrackLineup.NextTracks.Select(t => t.Id));
            Assert.All(tuned.TrackLineup.NextTracks, t => Assert.False(string.IsNullOrEmpty(t.Link)));
            Assert.Equal("s-101-4", next.TrackLineup.NextTracks.First().Id);
            Assert.Equal(tuned.Token, next.Token);
            Assert.Equal(6, tuned.NbrAvailableSkip);
        }

        [Fact]
        public async Task StoreAvailabilityProductsAccountAndReceipt()
        {
            await using var host = await CommunicationHost.StartAsync();
            await host.LogOnDemoAsync();
            var queries = host.Get<IQueries>();

            Assert.True((await queries.GetStoreAvailability().Result()).IsAvailable);
            var products = await queries.GetStoreAvailableProducts().Result();
            Assert.Equal("wellelor.premium.monthly", products.SubscriptionProducts.Single().ProductId);
            Assert.True(products.SubscriptionProducts.Single().IsTrial);
            Assert.NotNull((await queries.GetStoreAccount(StoreType.Recurly).Result()).Recurly.EditAccountUrl);

            var session = await host.Get<ILogin>().ValidateReceipt(new StoreSubscriptionParameter { Platform = Platform.Android, PurchaseData = "wellelor.premium.monthly", Signature = "sig" }).Result();
            Assert.Equal(SubscriptionPlan.Premium, session.Account.SubscriptionPlan);
        }

        [Fact]
        public async Task NavigationAndPlayEventsReachTheServer()
        {
            await using var host = await CommunicationHost.StartAsync();
            var log = host.Get<ILogQuery>();

            await log.LogNavigationEvent(new[] { new LogItem { Source = "home", Destination = "player", Event = "tap", EventTime = DateTime.Now } }).Result();
            await host.LogOnDemoAsync();
            await log.LogPlayEvents(new IPlayLogEvent[] { new SongPlayLogEvent { SongId = "s-101-1", TunedToken = "tt", DurationPlayed = 30 } }).Result();

            Assert.Equal("player", host.Server.State.NavigationEvents.Single().destination);
            Assert.Equal("s-101-1", host.Server.State.PlayEvents.Single().song_id);
        }

        [Fact]
        public async Task TermsPrivacyAndContactUs()
        {
            await using var host = await CommunicationHost.StartAsync();
            var queries = host.Get<IQueries>();

            Assert.Contains("terms", (await queries.GetTermsAndConditions().Result()).Data);
            await host.LogOnDemoAsync();
            Assert.Contains("privacy", (await queries.GetPrivacyPolicy().Result()).Data);
            var categories = await queries.GetContactUsCategories().Result();
            await queries.ContactUs(categories.Categories.First().Key, "demo@example.com", "Demo", "Hello").Result();

            Assert.Equal(new[] { "billing", "playback" }, categories.Categories.Select(c => c.Key));
            Assert.Equal("Hello", host.Server.State.ContactMessages.Single().user_comment);
        }

        [Fact]
        public async Task PhoenixLoggerPostsAFailedRequestReport()
        {
            await using var host = await CommunicationHost.StartAsync();
            await host.LogOnDemoAsync();

            // A failed request reports itself through the request manager.
            using var request = host.Get<ITrackRequestFactory>().CreateTrackRequest("no-such-channel", AudioQuality.High, null, null);
            await Assert.ThrowsAnyAsync<Exception>(() => request.GetTracks());

            await Eventually(host, state => state.ErrorReports.Any(r => r.Json.Contains("TuneStation")), TimeSpan.FromSeconds(15));
            Assert.All(host.Server.State.ErrorReports, r => Assert.Equal("MUSIC", r.Product));
        }

        [Fact]
        public async Task SegmentLoggerHandsATrackedEventToTheBinding()
        {
            await using var host = await CommunicationHost.StartAsync();
            await host.LogOnDemoAsync();
            var segment = host.Get<ISegmentLogger>();

            segment.Track(new LogCarTune("c-classic-rock", "media-1"));

            var track = host.Segment.Calls.Single(c => c.Call == "Track");
            Assert.Equal("Car Tune", track.Name);
            Assert.Contains(track.Properties, p => p is SegmentLogStringProperty s && s.Name == "channel_id" && s.Value == "c-classic-rock");
            Assert.Contains(host.Segment.Calls, c => c.Call == "Identify");
        }

        [Fact]
        public async Task BatchLogApiSendsQueuedEvents()
        {
            await using var host = await CommunicationHost.StartAsync();
            await host.LogOnDemoAsync();
            var api = host.Get<IAppServerFactory>().GetApi<BatchLogDataLakeApi, BatchLogDataLakeApi>();
            api.CallQueuer.CallFrequencyMillis = 100;

            api.LogEvent("tune", new JObject { ["channelId"] = "c-classic-rock" });

            await Eventually(host, state => state.BatchLogEvents.Count > 0, TimeSpan.FromSeconds(10));
            var sent = JObject.Parse(host.Server.State.BatchLogEvents.Single());
            Assert.Equal("tune", (string)sent["eventType"]);
            Assert.False(string.IsNullOrEmpty((string)sent["sessionInfo"]["suid"]));
        }

        static async Task Eventually(CommunicationHost host, Func<WellelorBackEnd.ServerState, bool> condition, TimeSpan timeout)
        {
            bool Met() { lock (host.Server.State) return condition(host.Server.State); }
            var end = DateTime.UtcNow + timeout;
            while (!Met() && DateTime.UtcNow < end)
                await Task.Delay(50);
            Assert.True(Met(), "the condition was not met in time");
        }
    }
}
