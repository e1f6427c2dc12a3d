// Stand-in for the Wellelor back end: what it keeps in memory (accounts, sessions with a duration, profiles,
// likes, tune history, channel mixes, tune sessions, paging tokens and the logs the client sends).
using System;
using System.Collections.Generic;
using System.Linq;
using com.cyrodor.wellelor.api.proto;

namespace WellelorBackEnd
{
    public class ServerState
    {
        public ServerState(Catalog catalog, long sessionDurationMs)
        {
            Catalog = catalog;
            SessionDurationMs = sessionDurationMs;
            foreach (var seed in catalog.Accounts)
            {
                var account = NewAccount(seed.Username, GLoginType.Enum.user_name_password);
                account.Password = seed.Password;
                account.Email = seed.Email;
                account.Plan = GSubscriptionPlan.Enum.basic;
            }
        }

        public Catalog Catalog { get; }

        public long SessionDurationMs { get; set; }

        public List<Account> Accounts { get; } = new();

        public Dictionary<string, Session> Sessions { get; } = new();

        public Dictionary<string, TuneSession> TuneSessions { get; } = new();

        public Dictionary<string, PagedList> Pages { get; } = new();

        public List<GLogNavigation> NavigationEvents { get; } = new();

        public List<GSongPlayLogEvent> PlayEvents { get; } = new();

        public List<ContactUsRequest> ContactMessages { get; } = new();

        public List<string> PasswordResets { get; } = new();

        public List<string> BatchLogEvents { get; } = new();

        public List<(string Product, string Json)> ErrorReports { get; } = new();

        public Account NewAccount(string loginKey, GLoginType.Enum loginType)
        {
            var account = new Account { Id = "acc-" + (Accounts.Count + 1), LoginKey = loginKey, LoginType = loginType };
            account.Profiles.Add(new Profile { Id = account.Id + "-p1", Name = "Profile 1" });
            account.PermanentProfileId = account.Profiles[0].Id;
            Accounts.Add(account);
            return account;
        }

        public Account FindAccount(string loginKey) => Accounts.FirstOrDefault(a => a.LoginKey == loginKey);

        public Session OpenSession(Account account, string profileId = null)
        {
            var session = new Session
            {
                Token = Guid.NewGuid().ToString("N"),
                Account = account,
                ProfileId = profileId ?? account.PermanentProfileId,
                Expiry = DateTime.UtcNow.AddMilliseconds(SessionDurationMs),
            };
            Sessions[session.Token] = session;
            return session;
        }

        /// <summary>A live session for the token, or null when it is unknown, ended or expired.</summary>
        public Session FindLiveSession(string token)
        {
            return token != null && Sessions.TryGetValue(token, out var session) && session.Expiry > DateTime.UtcNow ? session : null;
        }
    }

    public class Account
    {
        public string Id { get; set; }
        public string LoginKey { get; set; }
        public GLoginType.Enum LoginType { get; set; }
        public string Password { get; set; }
        public string Email { get; set; }
        public string OperatorId { get; set; } = "op-cyrodor";
        public GSubscriptionPlan.Enum Plan { get; set; } = GSubscriptionPlan.Enum.guest;
        public GSubscriptionType.Enum SubscriptionType { get; set; } = GSubscriptionType.Enum.none;
        public GSubscriptionPlan.Enum? PreviousPlan { get; set; }
        public bool AgreementsApproved { get; set; }
        public Dictionary<GMarketingMailingListName.Enum, bool> MailingLists { get; } = new();
        public DateTime? TrialEnd { get; set; }
        public bool GracePeriodUsed { get; set; }
        public List<Profile> Profiles { get; } = new();
        public string PermanentProfileId { get; set; }
        public int ProfileCounter { get; set; } = 1;
        public List<string> Purchases { get; } = new();

        public Profile FindProfile(string id) => Profiles.FirstOrDefault(p => p.Id == id);
    }

    public class Profile
    {
        public string Id { get; set; }
        public int Version { get; set; } = 1;
        public string Name { get; set; }
        public Dictionary<string, string> Settings { get; } = new();
        public Dictionary<(GLikeableType.Enum, string), GLikeStatus.Enum> Likes { get; } = new();
        public List<TuneEvent> History { get; } = new();
        public List<Mix> Mixes { get; } = new();
        public Dictionary<string, int> MetaSelections { get; } = new();
    }

    public class Session
    {
        public string Token { get; set; }
        public Account Account { get; set; }
        public string ProfileId { get; set; }
        public DateTime Expiry { get; set; }
        public GResponseFlag.Enum? ResponseFlag { get; set; }
        public Profile Profile => Account.FindProfile(ProfileId);
    }

    public class TuneEvent
    {
        public string Id { get; set; }
        public string ChannelId { get; set; }
        public DateTime Start { get; set; }
        public List<string> SongIds { get; } = new();
    }

    public class Mix
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public List<string> ChannelIds { get; } = new();
    }

    public class TuneSession
    {
        public string Token { get; set; }
        public string ChannelId { get; set; }
        public Session Session { get; set; }
        public TuneEvent Event { get; set; }
        public int Position { get; set; }
        public int SkipsLeft { get; set; }
        public DateTime SkipsBackAt { get; set; }
        public List<GPlaylistItem> Played { get; } = new();
    }

    public class PagedList
    {
        public List<GPaginatedListItem> Items { get; set; }
        public int PageSize { get; set; }
        public int Page { get; set; }
    }
}
